using System;
using SourcePointD4D = De.Selmerex.Source.PointD4D;

namespace De.Selmerex.Utility.CNC
{
	/// <summary>
	/// Position einer Destination für Bewegungen
	/// immer X,Y,Z,A gesetzt
	/// </summary>
	[Serializable]
	public class MPosition : ICloneable
	{
        /// <summary>
        /// Eine Default Initialisierung auf 999.999 für dummie CAM Einträge.
        /// </summary>
        public const double C_DefaulInitialValue = 999.999;

        private bool myUsed;
        private int myType;
        private double myX;
        private double myY;
        private double myZ;
        /// <summary>
        /// No constructor sets Z2, A2, MaterialHeight or ToolLength, so they stay 0 until assigned.
        /// </summary>
        private double myZ2;
        private double myA;
        private double myA2;
        private double myMaterialHeight;
        private double myToolLength;
        /// <summary>
        /// Text starts as an empty string rather than null. Only the seven-argument constructor or
        /// the setter changes it.
        /// </summary>
        private string myText = "";
        
        /// <summary>
        /// Every field keeps its default (0, false, empty text). No constructor applies
        /// C_DefaulInitialValue.
        /// </summary>
        public MPosition()
		{}
        public MPosition(int aType)
        {
            this.myType = aType;
        }
        /// <summary>
        /// Copies only X, Y, Z and A from the point. Used stays false and Text stays empty.
        /// </summary>
        public MPosition(int  aType, SourcePointD4D aPointD4D)
        {
            this.myType = aType;
            this.myX = aPointD4D.X;
            this.myY = aPointD4D.Y;
            this.myZ = aPointD4D.Z;
            this.myA = aPointD4D.A;
        }
        /// <summary>
        /// Mit den üblichen 4 Parametern
        /// </summary>
        /// <param name="aX"></param>
        /// <param name="aY"></param>
        /// <param name="aZ"></param>
        /// <param name="aA"></param>
        public MPosition(int aType , double aX , double aY , double aZ , double aA)
		{
            this.myType = aType;
            this.myX = aX;
			this.myY = aY;
			this.myZ = aZ;
			this.myA = aA;
		}
        /// <summary>
        /// Die 4 OIM Parameter plus Used und Text kann mitgegeben werden
        /// </summary>
        /// <param name="aX"></param>
        /// <param name="aY"></param>
        /// <param name="aZ"></param>
        /// <param name="aA"></param>
        /// <param name="aText"></param>
        /// <param name="aUsed"></param>
        public MPosition(int aType,double aX , double aY , double aZ , double aA , string aText , bool aUsed )
        {
            this.myType=aType;
            this.myX = aX;
			this.myY = aY;
			this.myZ = aZ;
			this.myA = aA;
            this.myText = aText;
            this.myUsed = aUsed;
        }
        /// <summary>
        /// Returns the same fixed string for every position.
        /// </summary>
        public static string  Name
        {
            get{ return "NameXXX";}
        }
        #region IClonable Member

        /// <summary>
        /// Makes a shallow copy. Every field is a value type or an immutable string, so the copy
        /// shares no mutable state with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion
        #region IEquals Member

        /// <summary>
        /// obj must be an MPosition, because it is cast without a type check. Only X, Y, Z, A and
        /// Type are compared, and the doubles are compared exactly. Two positions that differ only
        /// in Z2, A2, Used, Text, MaterialHeight or ToolLength therefore count as equal.
        /// </summary>
        public override bool Equals(Object obj)
        {
            if(X==((MPosition)obj).X && Y==((MPosition)obj).Y && Z==((MPosition)obj).Z && A==((MPosition)obj).A && Type==((MPosition)obj).Type)
                return true;
            else
                return false;
        }
        #endregion
        #region get and set
        /// <summary>
        /// Destination benutzt
        /// </summary>
		public bool Used
		{
            get { return myUsed; }
            set { myUsed = value; }
		}
        /// <summary>
        /// Comment zur Destination
        /// </summary>
		public string Text
		{
            get { return this.myText; }
            set { this.myText = value; }
		}
        /// <summary>
        /// Black = Befehl[0], Green = Befehl[1], Red = Befehl[2], Gray = Befehl[3]
        /// </summary>
		public int Type
		{
            get { return myType; }
            set { myType = value; }
		}
        /// <summary>
        /// X-Wert
        /// </summary>
		public double X
		{
            get { return this.myX; }
            set { this.myX = value; }
		}
        /// <summary>
        /// Y-Wert
        /// </summary>
		public double Y
		{
            get { return this.myY; }
            set { this.myY = value; }
		}
        /// <summary>
        /// Z-Wert
        /// </summary>
		public double Z
		{
            get { return this.myZ; }
            set { this.myZ = value; }
		}
        /// <summary>
        /// Z2-Wert
        /// </summary>
        public double Z2
        {
            get { return this.myZ2; }
            set { this.myZ2 = value; }
        }
        /// <summary>
        /// A-Wert
        /// </summary>
		public double A
		{
            get { return this.myA; }
            set { this.myA = value; }
		}
        /// <summary>
        /// A2-Wert
        /// </summary>
        public double A2
        {
            get { return this.myA2; }
            set { this.myA2 = value; }
        }
        /// <summary>
        /// Materialhöhe definiert über Firmware im pHPGL
        /// </summary>
        public double MaterialHeight
        {
            get { return this.myMaterialHeight; }
            set { this.myMaterialHeight = value; }
        }
        /// <summary>
        /// Werkzeullänge definiert über Firmware im pHPGL
        /// </summary>
        public double ToolLength
        {
            get { return this.myToolLength; }
            set { this.myToolLength = value; }
        }
        #endregion
	}
}
