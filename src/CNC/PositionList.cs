/*
 * Holds a set of paths, each a List<byte[]> whose entries Position.Set decodes, together with
 * several tool lists and unit, dimension and axis settings. Properties marked with XmlArrayItem
 * and XmlElement let XmlSerializer store and restore the paths and tool lists. The instance
 * editing methods walk every path and hand each entry to PosEditor with a select or pause flag.
 * The static helpers work on one path passed in by the caller: they find the segment nearest a
 * point or test whether the path is closed.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Collections;
using System.Collections.Generic;
using De.Selmerex.Source;
using De.Selmerex.Platform;
using De.Selmerex.Utility.Formulary;

namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// alle NC-Anweisungen zum Zeichnen auf dem Plotter.
	/// </summary>
	[Serializable]
	public class PositionList
	{
		public const int C_ToolCount = 100;

		private Dimension				myDimension;
		private bool					myKnowUnit;
		private DataFrom				myDataFrom;
		private double					myDistanceBetweenPiontAndLine;
		private DeviationAxis			myDeviationAxis;
		private bool					myAxis4InGrad;

		/// <summary>
		/// Public field that the LayerCount property also reads and writes, so both see the same
		/// value.
		/// </summary>
		public byte						myLayerCount;	

		private double					myMinSpeed;
		private double					myMaxSpeed;


			//zeitweiser XML-Datei
		private string					myTempFile = "";
		private bool					myLoadExactly = true;
		private ToolList				myToolList = new ToolList(C_ToolCount);
		private ArrayList				myActiveToolsSequenceFromFile = new ArrayList();
		private ArrayList				myActiveTools = new ArrayList();
		private ArrayList				myG41G42Tools = new ArrayList();
		private ArrayList				myFailedTools = new ArrayList();
		/// <summary>
		/// The outer list holds the paths and the inner list holds one path's entries in order.
		/// Each byte[] is one encoded entry that Position.Set decodes and PosEditor edits.
		/// </summary>
		private List<List<byte[]>>		myLines = new List<List<byte[]>>();
		private PointF4D				myMin = new PointF4D (0,0,0,0);
		private PointF4D				myMax = new PointF4D (0,0,0,0);

		/// <summary>
		/// Each constructor sets only the values it is given and the rest keep their initial
		/// values, so myAxis4InGrad stays false and myLoadExactly stays true unless set later.
		/// </summary>
		public PositionList(string aTempFile, bool aKnowUnit)
		{
			myTempFile = aTempFile;
			myKnowUnit = aKnowUnit;
		}


		public PositionList(string aTempFile, Dimension aDimension, bool aKnowUnit)
		{
			myTempFile = aTempFile;
			myDimension = aDimension;
			myKnowUnit = aKnowUnit;
		}


		public PositionList(string aTempFile, Dimension aDimension, bool aAxis4InGrad, bool aKnowUnit)
		{
			myTempFile = aTempFile;
			myDimension = aDimension;
			myAxis4InGrad = aAxis4InGrad;
			myKnowUnit = aKnowUnit;
		}
																									

		public PositionList(Dimension aDimension, bool aKnowUnit)
		{
			myDimension = aDimension;
			myKnowUnit = aKnowUnit;
		}
																									

		public PositionList(Dimension aDimension)
		{
			myDimension = aDimension;
			myKnowUnit = false;
		}
																									
		
		public PositionList()
		{
			myKnowUnit = false;
		}

		
		public bool IsKnowUnit { get { return myKnowUnit; } }

		
		/// <summary>
		/// gibt an wo diese Datenliste herkommt.
		/// </summary>
		public DataFrom DataFrom
		{
			get { return myDataFrom;}
			set { myDataFrom = value;}
		}

		
		/// <summary>
		/// Passes every entry of every path to PosEditor.Select with false; an empty path just
		/// skips its inner loop.
		/// </summary>
		public void RemoveSelect()
		{
			foreach (List<byte[]> cList in myLines)
			{
				int	cIndex;
				for (cIndex = 0; cIndex < cList.Count; cIndex ++)
				{
					PosEditor.Select(cList, cIndex, false);
				}
			}
		}


		public static void RemoveSelect(List<byte[]> aList)
		{			
			for (int cIndex = 0; cIndex < aList.Count; cIndex ++)
			{
				PosEditor.Select(aList, cIndex, false);
			}
		}
				
		
		public double DistanceBetweenPiontAndLine { get { return myDistanceBetweenPiontAndLine; } }


		/// <summary>
		/// Returns the index of the first entry of the nearest segment, where a segment runs from
		/// entry i−1 to entry i. A segment counts only if entry i IsDown and ISNearLine accepts it
		/// within aFang. Returns −1 for fewer than two entries or no match, and on equal distances
		/// the earlier segment wins because the test is strictly less. Example: entries 0,1,2 with
		/// only segment 1→2 near aLocation give 1.
		/// </summary>
		public static int GetNearLine(List<byte[]> aList, double aFang, PointF aLocation)
		{
			int cHit = -1;
			double cDistance = 100000000000000000;
			DistancePointLine cDistancePointLine = new DistancePointLine(aFang);
			Position? cFormerPosition = null;
			Position? cPosition = null;
			for (int cIndex = 0; cIndex < aList.Count; cIndex ++)
			{
				Position cRead = new Position();
				cRead.Set(aList[cIndex]);
				cPosition = cRead;
				if (cFormerPosition != null)
				{
					if (cPosition.Value.IsDown())
						if (cDistancePointLine.ISNearLine(cFormerPosition.Value.GetPointF(), cPosition.Value.GetPointF(), aLocation))
							if (cDistancePointLine.Distance < cDistance)
							{
								cDistance = cDistancePointLine.Distance;
								cHit = cIndex - 1;
							}
					}
				cFormerPosition = cPosition;
			}
			return cHit;
		}


		public Dimension GetDimension()
		{
			return myDimension;
		}


		public DeviationAxis DeviationAxis
		{
			get { return myDeviationAxis; }
			set { myDeviationAxis = value; }
		}


		public bool LoadExactly
		{
			get { return myLoadExactly; }
			set { myLoadExactly = value; }
		}


		public bool Axis4InGrad
		{
			get { return myAxis4InGrad; }
			set { myAxis4InGrad = value; }
		}


		/// <summary>
		/// Copies aLength bytes starting at aStartIndex into a new array; Array.Copy throws if that
		/// range runs past the end of aBytes.
		/// </summary>
		private byte[] GetLoadBytes(byte[] aBytes, long aStartIndex, int aLength)
		{
			byte[] cLoadBytes = new byte[aLength];
			Array.Copy(aBytes, aStartIndex, cLoadBytes, 0, aLength);
			return cLoadBytes;
		}
		
		
		public void SetPause(int aListIndex, int aIndex)
		{
			try
			{
				// The count checks reject indexes that are too large. A negative index passes them
				// and throws, and the empty catch swallows that, so the call then does nothing.
				if (myLines != null && myLines.Count > aListIndex && myLines[aListIndex].Count > aIndex)
				{
					PosEditor.Pause(myLines[aListIndex][aIndex], true);
				}
			}
			catch {}
		}
							

		public void DelPause()
		{
			if (myLines != null)
			{
				foreach (List<byte[]> cList in myLines)
				{
					for (int cIndex = 0; cIndex < cList.Count; cIndex ++)
					{
						PosEditor.Pause(cList[cIndex], false);
					}
				}
			}
		}


		/// <summary>
		/// Out-of-range indexes do nothing.
		/// </summary>
		public void DelPause(int aListIndex, int aIndex)
		{
			if (myLines != null && myLines.Count > aListIndex && myLines[aListIndex].Count > aIndex)
			{
				PosEditor.Pause(myLines[aListIndex][aIndex], false);
			}
		}


		/// <summary>
		/// A path is closed only if it has more than two entries and its first and last entries
		/// have exactly equal X, Y, Z and A, so a two-entry path is always open. Example:
		/// (0,0,0,0), (5,0,0,0), (0,0,0,0) gives true.
		/// </summary>
		public static bool IsClosed(List<byte[]> aList)
		{
			if (aList.Count > 2)
			{
				Position cFirstPosition;
				Position cLastPosition;
				cFirstPosition = new Position();
				cFirstPosition.Set(aList[0]);
				cLastPosition = new Position();
				cLastPosition.Set(aList[aList.Count - 1]);
				if (cFirstPosition.X != cLastPosition.X
						|| cFirstPosition.Y != cLastPosition.Y
						|| cFirstPosition.Z != cLastPosition.Z
						|| cFirstPosition.A != cLastPosition.A)
					return false;
				return true;
			}
			return false;
		}


		public byte LayerCount
		{
			set { myLayerCount = value; }
			get { return myLayerCount; }
		}


			// gibt an, ob gültige Koordinaten vorhanden sind
		public bool IsData()
		{
			if (myLines != null && myLines.Count > 0)
				return true;
			return false;
		}
				

		/// <summary>
		/// Empties only the paths and the active tools; myToolList, the other Txx lists, Min and
		/// Max keep their contents.
		/// </summary>
		public void Clear()
		{
			myActiveTools.Clear();
			myLines.Clear();
		}
																  

		public bool IsInActiveTools(int aTxx)
		{
			// Each element is cast to Txx, so any other element type in myActiveTools throws
			// InvalidCastException.
			foreach (Txx txx in myActiveTools)
				if (txx.T == aTxx)
					return true;
			return false;
		}


		/// <summary>
		/// XmlSerializer reads and writes this list; the attribute tells it the element name and
		/// type of each path.
		/// </summary>
		[XmlArrayItem("Position", Type=typeof(List<byte[]>))]
		public List<List<byte[]>> List
		{
			get { return myLines; }
			set { myLines = value; }
		}
		public ToolList Tools
		{
			get { return myToolList; }
			set { myToolList = value; }
		}
		/// <summary>
		/// ArrayList is untyped, so Type=typeof(Txx) tells XmlSerializer what each element is; the
		/// three lists below work the same way.
		/// </summary>
		[XmlElement("ActiveToolsSequenceFromFile", Type=typeof(Txx))]
		public ArrayList ActiveToolsSequenceFromFile
		{
			get { return myActiveToolsSequenceFromFile; }
			set { myActiveToolsSequenceFromFile = value; }
		}
		[XmlElement("ActiveTools", Type=typeof(Txx))]
		public ArrayList ActiveTools
		{
			get { return myActiveTools; }
			set { myActiveTools = value; }
		}
		[XmlElement("G41G42Tools", Type=typeof(Txx))]
		public ArrayList G41G42Tools
		{
			get { return myG41G42Tools; }
			set { myG41G42Tools = value; }
		}
		[XmlElement("FailedTools", Type=typeof(Txx))]
		public ArrayList FailedTools
		{
			get { return myFailedTools; }
			set { myFailedTools = value; }
		}
		public PointF4D Min { get { return myMin; } }
		public PointF4D Max { get { return myMax; } }
		public double MinSpeed { get { return myMinSpeed; } }
		public double MaxSpeed { get { return myMaxSpeed; } }
		

	}
}
