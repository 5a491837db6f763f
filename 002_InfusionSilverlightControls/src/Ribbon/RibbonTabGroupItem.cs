using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;

namespace Infusion.Silverlight.Controls.Ribbon
{
	/// <summary>
	/// Base for anything placed in a RibbonTabGroup; size queries go through RealWidth and
	/// RealHeight so subclasses that scale can report their scaled size.
	/// </summary>
	public abstract class RibbonTabGroupItem : Control, IRibbonTabGroupItem
	{
		#region Private Variables

		RibbonTabGroup parentRibbonTabGroup;

		#endregion Private Variables

		#region Public Properties

		/// <summary>
		/// Gets/sets the parent RibbonTabGroup.
		/// </summary>
		public RibbonTabGroup ParentRibbonTabGroup
		{
			get
			{
				return parentRibbonTabGroup;
			}
			set
			{
				parentRibbonTabGroup = value;
			}
		}

		/// <summary>
		/// Gets the number of rows this item will take as its height in a group.
		/// </summary>
		public virtual RibbonTabGroupItemRowSpan RibbonTabGroupItemRowSpan
		{
			get
			{
				// Default is a single row; override to claim more rows.
				return RibbonTabGroupItemRowSpan.One;
			}
		}

		/// <summary>
		/// Gets the items actual width once any scaling is applied.
		/// </summary>
		public virtual double RealWidth
		{
			get
			{
				// Unscaled items report ActualWidth as is, which is zero before the first layout
				// pass.
				return this.ActualWidth;
			}
		}

		/// <summary>
		/// Gets the items actual height once any scaling is applied.
		/// </summary>
		public virtual double RealHeight
		{
			get
			{
				return this.ActualHeight;
			}
		}

		#endregion Public Properties

	}

}
