/*
 * Holds the settings for opening compiled HTML help: the CHM file, a topic ID and a culture name.
 * Each constructor sets only the fields it is given, and the rest keep their initial values, so
 * the culture stays "en-GB" unless it is passed or set.
 */
using System.Windows.Forms;


namespace De.Selmerex.Help
{
	public class HelpSettings
	{
		private string myCulture="en-GB";
		private string myCHMFile="";
		private string myTopicID="";

		public HelpSettings(string aCHMFile)
		{
			myCHMFile=aCHMFile;
		}

		public HelpSettings(string aCHMFile, string aTopicID)
		{
			myCHMFile=aCHMFile;
			myTopicID=aTopicID;
		}

		public HelpSettings(string aCHMFile, string aTopicID, string aCulture)
		{
			myCHMFile=aCHMFile;
			myTopicID=aTopicID;
			myCulture=aCulture;
		}

		public HelpSettings()
		{
		}
		#region get and set
		public string Culture
		{
			get{ return myCulture; }
			set{ myCulture=value; }
		}

		public string CHMFile
		{
			get{ return myCHMFile; }
			set{ myCHMFile=value; }
		}

		public string TopicID
		{
			get{ return myTopicID ; }
			set{ myTopicID=value; }
		}
		#endregion
	}
}
