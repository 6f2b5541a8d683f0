// Stand-in for Prime31's Facebook plugin for Android: the dialogs it is asked for are printed.
using System.Collections.Generic;
using UnityEngine;

namespace Prime31
{
	public static class FacebookAndroid
	{
		public static void showDialog(string dialogType, Dictionary<string, string> options)
		{
			Engine.output("facebook: " + dialogType + " dialog");
		}

		public static void showFacebookShareDialog(Dictionary<string, object> parameters)
		{
			Engine.output("facebook: share \"" + parameters["name"] + "\"");
		}
	}
}
