/*
 * Holds the program's shared layout, file, storage and folder constants, plus static helpers used
 * across the editor. The factory methods each build an edit-action or change object, stamp a fresh
 * GUID string as its ID and write the action type, target and group back through its properties.
 * The untitled-name methods share one static counter, so the "current" name always reflects the
 * most recent "next" call. Every parse, convert and format helper reads the culture through
 * CulInfo, which caches the invariant culture on first use. The modifier checks read WPF's live
 * keyboard state at the moment they are called.
 */
using System;
using System.Globalization;
using System.Resources;
using System.Windows.Controls;
using System.Windows.Input;

namespace Dradefen.MindMap.Component
{
    public partial class Utility
    {
        #region constant
        public const int NewFileNumberAsAGuestUser = 15;

        public const int MAXCHANGESNEEDTOSAVE = 50;

        /// <summary>
        /// 2*1024*1024 is 2,097,152 bytes. The product is evaluated at compile time in int
        /// arithmetic and then widened to long, so a factor pushed past int range is a compile
        /// error rather than a silent wraparound.
        /// </summary>
        public const long MAXSIZEOFDROPFILE = 2*1024*1024;

        public const int MAXDEPTHOFSUBTOPIC = 1000;

        //new topic default edit size
        public const int TOPICDEFAULTEDITWIDTH = 500;
        public const int TOPICDEFAULTEDITHEIGHT = 200;

        public const int PAGESIZEWHENEXPSERVERIMAGE = 50;
        public const int PAGESIZEWHENEXPSERVERFILES = 50;

        public const string ATTACHMENTNISOLATEDFOLDER = "bin";
        public const string ATTACHMENTDEFAULTFOLDER = "default";
        public const string IMAGENISOLATEDFOLDE = "image";
        public const string IMAGEFILEPREFIXINBIN = "mmarch://";

        /// <summary>
        /// 100 * 1024 is 102,400 bytes, held as a long constant.
        /// </summary>
        public const long USEROPTIONOBJECTSTORAGE = 100 * 1024;

        //not localized.
        public const string MINDMAPTEMPFILE = "temp";

        //not localized.
        public const string MINDMAPVEXTENSION = "vmap";

        /// <summary>
        /// The extension constants here and below hold no leading dot, so "vmap" rather than
        /// ".vmap".
        /// </summary>
        public const string FREEMINDEXTENSION ="mm";

        //not localized.
        public const string STYLEFILEEXTENTION = "vmaps";

        //not localized.
        public const string PNGEXTENSION = "png";

        //not localized.
        public const string JPGEXTENSION = "jpg";

        public const bool ISFORMATPAINTERINCLUDETHICKNESS = false;

        //not localized.
        public const int UPLOAFFILECHUNKSIZE=1024 * 1024 * 2;

        /*Used in OverView and Attachment Panel*/
        public const long MAXIMUMISOLATEDFILESTORAGE = 1024 * 1024 * 50;

        //used for undo and redo tool box.
        public const int EDITACTIONNUMPERPAGE = 100;
 
        //used in MindMap and Main
        public const double OPACITYOFBACKGROUNDIMAGE = 1;

        //used in mind map.
        public const double VIEWPORTHEIGHT = 4000;
        /// <summary>
        /// The maximum viewport side, 14000, is 3.5 times this default of 4000 in each direction.
        /// </summary>
        public const double VIEWPORTWIDTH = 4000;
        public const double MAXVIEWPORTHEIGHT = 14000;
        public const double MAXVIEWPORTWIDTH = 14000;

        public const double MAXTOOLTIPWIDTH = 400;

        //HALF OF DISTANCE BTW SPLITER AND TOPIC
        //nowaday, this default value is always calcuated from defaultfont's height in MegArrange.
        public const double DISTANCEBTWEENTOPICANDREGION = 10;
        public const double DISTANCEBTWEENREGIONS = 0;

        /// <summary>
        /// NEWADDTHOUGHTSHIFT is defined from this constant, so both are 24 and changing this one
        /// changes that shift too. Public consts are copied into calling assemblies at compile
        /// time, so those assemblies must be rebuilt to see a new value.
        /// </summary>
        public const double MAINTOPICHEIGHT = 24;      //from mindmanager
        public const double MAINTOPICWIDTH = 125;  //from ditto

        public const double SUBTOPICWIDTH = 134;   //from mindmanager

        public const double TASKINFOFONTSIZE = 10;       //from mmap
        public const string TASKINFOFONTFAMILY = "Arial"; //from ditto  
        //NEW ADDED THOUGHT
        public const double NEWADDTHOUGHTSHIFT = MAINTOPICHEIGHT;

        //SAFE DISTACE TO PREVENT FROM TOUCHING WHEN TOPIC'S DROPPING
        public const double SAFEDISTANCETOTARGET = 4;

        //SAFE DISTACE TO KEEP TWO SIDES FROM TOUCHING WHEN THERE'S NO DROPABLE TOPICS.
        public const double SAFEDISTANCEOFTWOSIDEMAINTOPICS = 46;

        public const double NEWADDSUBSHIFT = 6;

        public const double DISTANCEBETWEENTOPICSYOFFSET = 24;
        public const double DISTANCEBETWEENTOPICSXOFFSET = 10;

        public const double SHRINKHEIGHTSIZE = 2;

        public const int TIMESPANTOSAVETEMPFILE = 3;

        public const double FLOATSHIFT = 100;

        public const double DEFAULTTOPICLENGTH = 500;

        //NUMBER of formula earned by viewport3d's width and java applet's width.
        public const double MMAPTOVAMPRATE = 3.9;

        public const double CONTAINERSPLITERWIDTH = 2;

        public const int MAXCACHEDACTIONNUMBEFORESAVETEMPFILE = 10;

        public const double FIRSTORLASTSPACEINTHOUGHT = 2;

        //used in mindmanager.
        public const double DISTANCEBETWEENELEMENTS = 2;
        public const double SMALLIMAGEELEMENTHEIGHT = 22;
        public const double MIDDLEIMAGEELEMENTHEIGHT = 20;
        public const double LARGEIMAGEELEMENTHEIGHT = 90;

        /// <summary>
        /// With LARGEIMAGEMINWIDTHANDHEIGHT this bounds a large image's side to the range 48 to
        /// 500.
        /// </summary>
        public const double LARGEIMAGEMAXWIDTHANDHEIGHT = 500;

        public const double LARGEIMAGEMINWIDTHANDHEIGHT = 48;
        public const double MULTIMEDIAHEIGHT = 250;
        public const double MULTIMEDIAWIDTH = 300;
        public const double AUDIOMEDIAHEIGHT = 140;
        public const double AUDIOMEDIAWIDTH = 200;

        public const double SLOTHEIGHT = 10;
        public const double STUBWIDTH = 6;//SUPORT FROM MINDMANAGER.

        public const double STUBHEIGHT = 6;

        public const double OUTSIDEBORDERTHINKNESS = 4;

        public const double OUTSIDEBORDERTHINKNESSTOP = 8;

        public const double ROUNDEDXY = 10;//from mindmanager.exe

        /// <summary>
        /// As a width-to-height ratio, a glyph 20 units high corresponds to an average width of 16.
        /// </summary>
        public const double FONTXBYY = 0.8;//avg width/height

        public const double ANGLELINEPOINTPARAMETER = 100;


        public const double LEFTDIALOGINITIALWIDTH = 400;

        /// <summary>
        /// The braced form matches the "{namespace}localName" syntax that XName parses, so
        /// appending a local name gives an expanded element or attribute name.
        /// </summary>
        public const string MindJetAP = "{http://schemas.mindjet.com/MindManager/Application/2003}";
        public const string MindJetCor = "{http://schemas.mindjet.com/MindManager/Core/2003}";
        public const string MindJetPri = "{http://schemas.mindjet.com/MindManager/Primitive/2003}";
        /// <summary>
        /// Unlike the three above, this namespace has no braces, so it is the bare URI.
        /// </summary>
        public const string MindJetNum = "http://schemas.mindjet.com/MindManager/Mm5Numbering/2003";

        /// <summary>
        /// These "Write" forms are the bare namespace URIs matching the braced constants above,
        /// with the braces stripped.
        /// </summary>
        public const string MindJetAPWrite = "http://schemas.mindjet.com/MindManager/Application/2003";
        public const string MindJetCorWrite = "http://schemas.mindjet.com/MindManager/Core/2003";
        public const string MindJetPriWrite = "http://schemas.mindjet.com/MindManager/Primitive/2003";

        /// <summary>
        /// All three Mind2 write namespaces hold the same string, so names built from any of them
        /// are equal.
        /// </summary>
        public const string Mind2APWrite = "http://schemas.mapfiles.example/Map/Application/2009";
        public const string Mind2CorWrite = "http://schemas.mapfiles.example/Map/Application/2009";
        public const string Mind2PriWrite = "http://schemas.mapfiles.example/Map/Application/2009";
        /// <summary>
        /// The braced Mind2 forms likewise share one value and match the bare write strings above.
        /// </summary>
        public const string Mind2AP = "{http://schemas.mapfiles.example/Map/Application/2009}";
        public const string Mind2Cor = "{http://schemas.mapfiles.example/Map/Application/2009}";
        public const string Mind2Pri = "{http://schemas.mapfiles.example/Map/Application/2009}";
        /// <summary>
        /// This numbering namespace differs from the other Mind2 values and, like the other
        /// numbering constant, has no braces.
        /// </summary>
        public const string Mind2Num = "http://schemas.mapfiles.example/MapNum/Application/2009";

        /// <summary>
        /// Display strings for the fixed folder groups.
        /// </summary>
        public const string MYPRIVATEFOLDER = "My Private";
        public const string MYPUBLICFOLDER = "My Public";
        public const string MYSHAREFOLDER = "My Share";
        public const string OTHERSHAREFOLDER = "Other Share";
        public const string ALLPUBLICFOLDER = "All Public";
        public const string ALLMYFOLDER = "My All";
        public const string MYFAVORIATE = "My Favorites";

        /// <summary>
        /// Fixed folder IDs are all negative and distinct: -1, -9, -19, -29 and -99.
        /// </summary>
        public const int ALLMYFOLDERID = -1;
        public const int MYFAVORITESID = -9;
        public const int MYSAHREFOLDERID = -19;
        public const int OTHERSHAREFOLDERID=-29;
        public const int ALLPUBLICFOLDERID = -99;

        public const int MaxLoginTimes = 5;
        #endregion
        #region static variables...
        /// <summary>
        /// A single shared Random is created once when the type initializes, rather than one new
        /// instance per use.
        /// </summary>
        private static Random random = new Random();

        private static bool isLoginChecked = false;

        private static string lastErrorPrefix;

        /// <summary>
        /// Stays null until CulInfo is first read, which then fills it with the invariant culture.
        /// </summary>
        private static CultureInfo cachedCulture = null;

        private static WebPageParameters pageParameters = null;

        private static Working cachedWorkingWindow = null;
        #endregion
        #region static functions...
        // to keep 'Untitled1', 'Untitled2'...
        private static int cachedFileNumber = 0;
        private static int actionCount = 100000;
        /// <summary>
        /// The counter is pre-incremented, so the first call returns the "Untitled" resource text
        /// followed by 1, the next by 2, and so on. The counter is static, so numbering runs across
        /// every map opened in the process.
        /// </summary>
        public static string getNextUntitledMapFileNameWithOutExt()
        {
            return Utility.GetResource("Untitled") + (++Utility.cachedFileNumber).ToString();
        }

        /// <summary>
        /// Reads the counter without advancing it, so it repeats the last name given by
        /// getNextUntitledMapFileNameWithOutExt. Before any such call it ends in 0.
        /// </summary>
        public static string getCurrentUntitledMapFileNameWithOutExt()
        {
            return Utility.GetResource("Untitled") + Utility.cachedFileNumber.ToString();
        }

        public static bool IsNeedCloseBusyWindow = false;

        public static TextBlock txtHide = null;
        private static string resourceKeyName;
        private static ResourceManager resourceManager2 = null;
        private static CultureInfo resourceCultureCache;
        private static double lastZoomValue = 0;
        public static int LoginTimes = 0;
        private static int pendingLoadCount = 0;
        private static UserOptions userOptions = null;

        /// <summary>
        /// Every factory below follows this pattern: construct the action from the arguments, give
        /// it a new ID and set the type, target and group again through the properties. Objects
        /// from two calls therefore never share an instance and get distinct IDs, even with
        /// identical arguments.
        /// </summary>
        public static EditAction GetEditAction(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            // The constructor already receives the three values that the lines below assign again.
            EditAction loaAction = new EditAction(actionType, actionTarget, actionGroup);
            // Guid.NewGuid().ToString() yields the 36-character hyphenated "D" format, so every
            // action ID has the same textual shape.
            loaAction.ID = Guid.NewGuid().ToString();
            // Setting the values through the properties means the returned object carries the
            // caller's group, target and type whatever the constructor stores.
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }   
        
        /// <summary>
        /// Builds a paste action using the same ID and stamping steps as GetEditAction.
        /// </summary>
        public static EditActionTopicPaste GetEditActionTopicPaste(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionTopicPaste loaAction = new EditActionTopicPaste(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionTopicCut GetEditActionTopicCut(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionTopicCut loaAction = new EditActionTopicCut(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionTopicFormat GetEditActionTopicFormat(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionTopicFormat loaAction = new EditActionTopicFormat(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionTopicAdd GetEditActionTopicAdd(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            // With no parent given, Resource.MINDMAPROOT is passed as the new parent ID, but
            // NewParentThoughtOId is not set afterwards, unlike in the overload below.
            EditActionTopicAdd loaAction = new EditActionTopicAdd(actionType, actionTarget, actionGroup, Resource.MINDMAPROOT);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        /// <summary>
        /// This overload takes the new parent ID from the caller and passes it to the constructor.
        /// </summary>
        public static EditActionTopicAdd GetEditActionTopicAdd(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup, string newParentThoughtOId)
        {
            EditActionTopicAdd loaAction = new EditActionTopicAdd(actionType, actionTarget, actionGroup, newParentThoughtOId);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;
            // The parent ID is also written through the property, as is done for the type, target
            // and group.
            loaAction.NewParentThoughtOId = newParentThoughtOId;

            return loaAction;
        }

        /// <summary>
        /// Same steps as the explicit-parent GetEditActionTopicAdd, but it builds an
        /// EditActionTopicRelativeAdd.
        /// </summary>
        public static EditActionTopicRelativeAdd GetEditActionTopicRelativeAdd(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup, string newParentThoughtOId)
        {
            EditActionTopicRelativeAdd loaAction = new EditActionTopicRelativeAdd(actionType, actionTarget, actionGroup, newParentThoughtOId);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;
            loaAction.NewParentThoughtOId = newParentThoughtOId;

            return loaAction;
        }

        public static EditActionTopic GetEditActionTopic(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionTopic loaAction = new EditActionTopic(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionMapLayout GetEditActionMapLayout(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionMapLayout loaAction = new EditActionMapLayout(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionTopicBorderColor GetEditActionTopicBorderColor(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionTopicBorderColor loaAction = new EditActionTopicBorderColor(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionTopicParent GetEditActionTopicParent(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            // Both the new and the old parent IDs default to Resource.MINDMAPROOT, and the
            // properties are not set again here.
            EditActionTopicParent loaAction = new EditActionTopicParent(actionType, actionTarget, actionGroup, Resource.MINDMAPROOT, Resource.MINDMAPROOT);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionTopicParent GetEditActionTopicParent(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup, string newParentThoughtOId, string oldParentThoughtOId)
        {
            EditActionTopicParent loaAction = new EditActionTopicParent(actionType, actionTarget, actionGroup, newParentThoughtOId, oldParentThoughtOId);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;
            loaAction.NewParentThoughtOId = newParentThoughtOId;
            loaAction.OldParentThoughtOId = oldParentThoughtOId;

            return loaAction;
        }

        public static EditActionTopicPosition GetEditActionTopicPosition(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionTopicPosition loaAction = new EditActionTopicPosition(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionTopicMediaSize GetEditActionTopicMediaSize(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionTopicMediaSize loaAction = new EditActionTopicMediaSize(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionTopicCollapseExpand GetEditActionTopicCollapseExpand(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionTopicCollapseExpand loaAction = new EditActionTopicCollapseExpand(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionTopicFill GetEditActionTopicFill(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionTopicFill loaAction = new EditActionTopicFill(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionTopicMultiMedia GetEditActionTopicMultiMedia(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionTopicMultiMedia loaAction = new EditActionTopicMultiMedia(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        /// <summary>
        /// Despite the method's name, the object it builds and returns is an
        /// EditActionTopicNoteNew.
        /// </summary>
        public static EditActionTopicNoteNew GetEditActionTopicNote(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionTopicNoteNew loaAction = new EditActionTopicNoteNew(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionMapFill GetEditActionMapFill(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionMapFill loaAction = new EditActionMapFill(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionMap GetEditActionMap(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionMap loaAction = new EditActionMap(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionMapScale GetEditActionMapScale(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionMapScale loaAction = new EditActionMapScale(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionMapTopicLevel GetEditActionMapTopicLevel(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionMapTopicLevel loaAction = new EditActionMapTopicLevel(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionMapProperty132 GetEditActionMapProperty132(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionMapProperty132 loaAction = new EditActionMapProperty132(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionNumbering GetEditActionNumbering(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionNumbering loaAction = new EditActionNumbering(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionReOrder GetEditActionReOrder(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionReOrder loaAction = new EditActionReOrder(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup =actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionMapTheme GetEditActionMapTheme(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionMapTheme loaAction = new EditActionMapTheme(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        public static EditActionRelation GetEditActionRelation(ReportErrorService.ActionType actionType, ReportErrorService.ActionTarget actionTarget, long actionGroup)
        {
            EditActionRelation loaAction = new EditActionRelation(actionType, actionTarget, actionGroup);
            loaAction.ID = Guid.NewGuid().ToString();
            loaAction.ActionGroup = actionGroup;
            loaAction.ActionTarget = actionTarget;
            loaAction.ActionType = actionType;

            return loaAction;
        }

        /// <summary>
        /// Each argument goes to the constructor and is written again to its property. No argument
        /// is checked, so null or empty strings reach the object as given.
        /// </summary>
        public static MapPropertyChange132 GetMapPropertyChange132(string language, string title, string description, string tags, string classids)
        {
            MapPropertyChange132 loaMapPropChange=new MapPropertyChange132(language, title, description, tags, classids);
            loaMapPropChange.Language = language;
            loaMapPropChange.Title = title;
            loaMapPropChange.Description = description;
            loaMapPropChange.Tags = tags;
            loaMapPropChange.ClassIDs = classids;

            return loaMapPropChange;
        }

        /// <summary>
        /// Only the ThoughtImage* properties are set here; the ThoughtMedia* size and source
        /// properties that the other overload fills are left as the constructor sets them.
        /// </summary>
        public static ThoughtMedia GetThoughtMedia(double imageSizeWidth, double imageSizeHeight, string fileName, string isoFileName, string sourceUri)
        {
            ThoughtMedia loaMedia = new ThoughtMedia(imageSizeWidth, imageSizeHeight, fileName, isoFileName, sourceUri); 
            loaMedia.ThoughtImageSizeWidth = imageSizeWidth;
            loaMedia.ThoughtImageSizeHeight = imageSizeHeight;
            loaMedia.ThoughtImageFileName = fileName;
            loaMedia.ThoughtImageIsoFileName = isoFileName;
            loaMedia.ThoughtImageSourceUri = sourceUri;
            // The media type is always set to IMAGE in this overload, whatever the file name or
            // URI looks like.
            loaMedia.ThoughtMultiMediaType = (int)Custom_Controls.Ctrl_ThoughtMedia.ThoughtMediaType.IMAGE;
            return loaMedia;
        }

        /// <summary>
        /// The caller supplies the media type as an int, which is stored unchecked. Only the
        /// ThoughtMedia* source and size properties are filled here, not the ThoughtImage* ones.
        /// </summary>
        public static ThoughtMedia GetThoughtMedia(Uri mediaSource, double mediaSizeWidth, double mediaSizeHeight, int mediaType)
        {
            ThoughtMedia loaMedia = new ThoughtMedia(mediaSource, mediaSizeWidth, mediaSizeHeight, mediaType);

            loaMedia.ThoughtMultiMediaType = mediaType;
            // A null source becomes String.Empty. A relative Uri would throw
            // InvalidOperationException, because AbsoluteUri is defined only for absolute URIs.
            if (mediaSource!=null)
                loaMedia.ThoughtMediaSourceUri = mediaSource.AbsoluteUri;
            else
                loaMedia.ThoughtMediaSourceUri = String.Empty;

            loaMedia.ThoughtMediaSizeWidth = mediaSizeWidth;
            loaMedia.ThoughtMediaSizeHeight = mediaSizeHeight;

            return loaMedia;
        }

        /// <summary>
        /// Copies every argument onto the fill through the constructor and again through the
        /// properties, including the dirty flag, which is passed through unchanged.
        /// </summary>
        public static BackgroundFill GetBackgroundFill(string fileColor, string imageSourceUri, string isoFileName, double imageTransparent, bool isBackgroundFillDirty)
        {
            BackgroundFill loaFill = new BackgroundFill(fileColor, imageSourceUri, isoFileName, imageTransparent, isBackgroundFillDirty);
            loaFill.FileColor = fileColor;
            loaFill.ImageSourceUri = imageSourceUri;
            loaFill.IsoFileName = isoFileName;
            loaFill.ImageTransparent = imageTransparent;
            loaFill.IsBackgoundFillDirty = isBackgroundFillDirty;

            return loaFill;
        }

        /// <summary>
        /// All number parsing, conversion and formatting in this class goes through this property.
        /// The results therefore do not depend on the user's regional settings; for example,
        /// "1,234.5" always means 1234.5.
        /// </summary>
        public static CultureInfo CulInfo
        {
            get
            {
                if (Utility.cachedCulture == null)
                {
                    // Filled on first read only. Nothing in this class resets the cache, so every
                    // later read returns the same invariant culture.
                    Utility.cachedCulture = CultureInfo.InvariantCulture;
                }
                return Utility.cachedCulture;
            }
            
        }

        /// <summary>
        /// Accepts surrounding spaces, a leading sign and group commas, so " -1,000 " gives -1000.
        /// A decimal point is not allowed, so "12.0" returns false. Null, empty or out-of-range
        /// input returns false and sets result to 0.
        /// </summary>
        public static bool LongTryParse(string value,out long result)
        {
            return long.TryParse(value, NumberStyles.AllowLeadingWhite |
            NumberStyles.AllowTrailingWhite |
            NumberStyles.AllowLeadingSign|NumberStyles.AllowThousands, Utility.CulInfo.NumberFormat, out result);
        }

        /// <summary>
        /// The caller's style replaces the default one. Null input throws ArgumentNullException,
        /// bad text throws FormatException and a value beyond long's range throws
        /// OverflowException.
        /// </summary>
        public static long LongParse(string value, NumberStyles style)
        {
            return long.Parse(value, style, Utility.CulInfo.NumberFormat);
        }

        /// <summary>
        /// The default style is Integer, which has no group separators, so "1,000" throws here even
        /// though LongTryParse accepts it.
        /// </summary>
        public static long LongParse(string value)
        {
            return long.Parse(value, Utility.CulInfo.NumberFormat);
        }


        /// <summary>
        /// Uses the same flags as LongTryParse but with int's range, so "2,147,483,648" returns
        /// false as an overflow.
        /// </summary>
        public static bool IntTryParse(string value, out int result)
        {
            return int.TryParse(value, NumberStyles.AllowLeadingWhite |
            NumberStyles.AllowTrailingWhite |
            NumberStyles.AllowLeadingSign | NumberStyles.AllowThousands, Utility.CulInfo.NumberFormat, out result);
        }

        /// <summary>
        /// The style comes from the caller, and failures throw exactly as in the long overload.
        /// </summary>
        public static int IntParse(string value, NumberStyles style)
        {
            return int.Parse(value, style, Utility.CulInfo.NumberFormat);
        }

        /// <summary>
        /// The default Integer style rejects thousands separators, so "1,000" throws a
        /// FormatException here even though IntTryParse accepts it.
        /// </summary>
        public static int IntParse(string value)
        {
            return int.Parse(value, Utility.CulInfo.NumberFormat);
        }

        /// <summary>
        /// These flags are NumberStyles.Float plus AllowThousands. They accept "1,234.5" and
        /// "1.5e3", which gives 1500. Currency symbols and parentheses are rejected, and so is a
        /// comma used as the decimal mark: "1,5" parses as 15.
        /// </summary>
        public static bool DoubleTryParse(string value, out double result) 
        {
            return double.TryParse(value, NumberStyles.AllowLeadingWhite |
            NumberStyles.AllowTrailingWhite|NumberStyles.AllowLeadingSign|NumberStyles.AllowDecimalPoint|
            NumberStyles.AllowThousands|NumberStyles.AllowExponent, Utility.CulInfo.NumberFormat, out result);
        }

        /// <summary>
        /// The style comes from the caller, and failures throw as in the other Parse helpers.
        /// </summary>
        public static double DoubleParse(string value, NumberStyles style)
        {
            return double.Parse(value, style, Utility.CulInfo.NumberFormat);
        }

        /// <summary>
        /// double.Parse's default style is Float plus AllowThousands, so this accepts the same text
        /// as DoubleTryParse but throws instead of returning false.
        /// </summary>
        public static double DoubleParse(string value)
        {            
            return double.Parse(value, Utility.CulInfo.NumberFormat);
        }

        /// <summary>
        /// A null value returns 0. Strings are parsed with invariant symbols, and any other
        /// IConvertible value is converted, with non-numeric text throwing FormatException.
        /// </summary>
        public static double ConverToDouble(object value)
        {
            return Convert.ToDouble(value, Utility.CulInfo.NumberFormat);
        }

        /// <summary>
        /// A null value returns 0. Doubles are rounded half to even, so 2.5 becomes 2 and 3.5
        /// becomes 4. A string such as "2.5" throws FormatException instead of rounding.
        /// </summary>
        public static int ConvertToInt32(object value)
        {
            return Convert.ToInt32(value, Utility.CulInfo.NumberFormat);
        }

        /// <summary>
        /// Follows the same rules as ConvertToInt32 but with long's range. For example, the double
        /// 3.5 gives 4, and 1e19 throws OverflowException.
        /// </summary>
        public static long ConvertToInt64(object value)
        {
            return Convert.ToInt64(value, Utility.CulInfo.NumberFormat);
        }


        /// <summary>
        /// Uses the general format with invariant symbols and no group separator, so 1234.5 becomes
        /// "1234.5", which DoubleParse reads back.
        /// </summary>
        public static string DToString(double value)
        {
            return value.ToString(Utility.CulInfo.NumberFormat);            
        }

        /// <summary>
        /// Writes the value in the invariant format, with a leading '-' for negatives and no
        /// separators, so -1000 becomes "-1000".
        /// </summary>
        public static string IToString(int value)
        {
            return value.ToString(Utility.CulInfo.NumberFormat);
        }

        public static string LToString(long value)
        {
            return value.ToString(Utility.CulInfo.NumberFormat);            
        }

        /// <summary>
        /// Shift does not matter here, but any Alt press does: Ctrl+Alt, which Windows also reports
        /// for AltGr, returns false. The check reads the keyboard state at the moment of the call.
        /// </summary>
        public static bool IsCtrlDown()
        {           
            return (Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control &&
                (Keyboard.Modifiers & ModifierKeys.Alt) == 0;
        }

        /// <summary>
        /// True whenever Shift is held, even if Ctrl or Alt is held too.
        /// </summary>
        public static bool IsShiftDown()
        {
            return (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift;
        }

        #endregion
    }
}
