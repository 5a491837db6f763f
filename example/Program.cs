/*
 * Works through the steps in order and prints each result. Border keys are written in both file
 * formats and parsed back. A numbering scheme is rendered as XML. Two different edit-action
 * subclasses are written and read back as one base-typed list, and a timestamp is carried between
 * runs in the settings store.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using Dradefen.MindMap.Component;
using Dradefen.MindMap.Component.ReportErrorService;
using Dradefen.MindMap.Model;

// Calls a few of the libraries' jobs that run without WPF, on input made here, and prints what comes back.
class Program
{
	static void Main()
	{
		// The boolean picks the key format: true gives the form printed as .mmap and false the
		// .vmap form; each key is parsed back so its round trip is visible.
		string key = EnumUtility.ThoughtBorderTypeToString(true, ThoughtBorderType.Oval);
		Console.WriteLine("border Oval in .mmap: " + key + " -> " + EnumUtility.strToThoughtBorderType(key));
		key = EnumUtility.ThoughtBorderTypeToString(false, ThoughtBorderType.Oval);
		Console.WriteLine("border Oval in .vmap: " + key + " -> " + EnumUtility.strToThoughtBorderType(key));

		NumberOption numbering = new NumberOption(4, 3, (int)RepeatPolicy.RepeatNone, null, "", "", "", "", "");
		Console.WriteLine("numbering scheme " + numbering.Scheme + ": " + numbering.ToXmlElement());

		List<EditAction> actions = new List<EditAction>();
		actions.Add(new EditActionTopicAdd(ActionType.Add, ActionTarget.Topic, 1, Resource.MINDMAPROOT));
		actions.Add(new EditActionTopicParent(ActionType.Modify, ActionTarget.Topic, 2, "new-parent", "old-parent"));
		DataContractSerializer serializer = new DataContractSerializer(typeof(List<EditAction>));
		MemoryStream stream = new MemoryStream();
		serializer.WriteObject(stream, actions);
		stream.Position = 0;
		foreach (EditAction action in (List<EditAction>)serializer.ReadObject(stream))
		{
			Console.WriteLine("edit action read back: " + action.GetType().Name + " " + action.ActionType + " " + action.ActionTarget + " group " + action.ActionGroup);
		}

		// The fallback makes the first run print never; Save stores the new timestamp, so the next
		// run shows it.
		CustomIsolatedStorageSettings settings = IsolatedStorageSettings.ApplicationSettings;
		Console.WriteLine("last run, as the settings file kept it: " + settings["ExampleLastRun", "never"]);
		settings["ExampleLastRun"] = DateTime.Now.ToString("s");
		settings.Save();
	}
}
