using System;
using System.Collections;

using De.Selmerex.Source;

namespace De.Selmerex.Utility.Formulary {
  /// <summary>
  /// Cuts the straight segment between two positions into evenly spaced points and returns them
  /// serialized as byte arrays.
  /// </summary>
  public class Split {

    public Split() {
    }

    /// <summary>
    /// Distance between the endpoints of the latest GetSplintered call; zero before any call.
    /// </summary>
    private double myLength;
    public double Length {
      get { return myLength; }
    }

    /// <summary>
    /// The same list is cleared and reused on each call, so a list returned earlier is emptied by
    /// the next call.
    /// </summary>
    private ArrayList myList = new ArrayList();
    public ArrayList GetSplintered(Position aFirst,Position aLast,float aSplit) {
      myList.Clear();
      myLength=MathEx.VectorLength(aFirst.GetPointF(),aLast.GetPointF());
      // If the distance is at or below aSplit, the returned list is empty.
      if(myLength>aSplit) {
        double a=Math.Abs(aFirst.X.Value-aLast.X.Value),b=Math.Abs(aFirst.Y.Value-aLast.Y.Value),c,d;
        // The longer axis steps by exactly aSplit and the other axis by a proportional amount. For
        // example, from (0,0) to (10,5) with aSplit 4 the steps are 4 and 2, which yields (4,2),
        // (8,4) and then the endpoint (10,5).
        if(a>b) {
          c=aSplit;
          d=(b*c)/a;
        }
        else {
          d=aSplit;
          c=(a*d)/b;
        }
        aFirst.SetDown();
        // aFirst is moved in place. The loop stops when the next step would reach or pass aLast,
        // so the start point is never added.
        while(GetPercentaged(ref aFirst,aLast,(float)c,(float)d)!=null) {
          myList.Add(aFirst.ToByteArray());
        }
        if(!aFirst.CompareXYZA(aLast))
          myList.Add(aLast.ToByteArray());
      }
      return myList;
    }


    /// <summary>
    /// Picks one of eight direction cases from the signs of the coordinate differences and steps
    /// aFirst toward aLast. Returns null when a step would not stay strictly short of aLast, or
    /// when the two points coincide.
    /// </summary>
    private  Position? GetPercentaged(ref Position aFirst,Position aLast,float aSplitX,float aSplitY) {
      if(aFirst.X-aLast.X<0 && aFirst.Y-aLast.Y<0) {
        if(aFirst.X+aSplitX<aLast.X && aFirst.Y+aSplitY<aLast.Y) {
          aFirst.X+=aSplitX;
          aFirst.Y+=aSplitY;
          return aFirst;
        }
        else return null;
      }
      if(aFirst.X-aLast.X>0 && aFirst.Y-aLast.Y>0) {
        if(aFirst.X-aSplitX>aLast.X && aFirst.Y-aSplitY>aLast.Y) {
          aFirst.X-=aSplitX;
          aFirst.Y-=aSplitY;
          return aFirst;
        }
        else return null;
      }
      if(aFirst.X-aLast.X>0 && aFirst.Y-aLast.Y<0) {
        if(aFirst.X-aSplitX>aLast.X && aFirst.Y+aSplitY<aLast.Y) {
          aFirst.X-=aSplitX;
          aFirst.Y+=aSplitY;
          return aFirst;
        }
        else return null;
      }
      if(aFirst.X-aLast.X<0 && aFirst.Y-aLast.Y>0) {
        if(aFirst.X+aSplitX<aLast.X && aFirst.Y-aSplitY>aLast.Y) {
          aFirst.X+=aSplitX;
          aFirst.Y-=aSplitY;
          return aFirst;
        }
        else return null;
      }
      if(aFirst.X-aLast.X<0 && aFirst.Y-aLast.Y==0) {
        if(aFirst.X+aSplitX<aLast.X)
        {
          aFirst.X+=aSplitX;
          return aFirst;
        }
        else return null;
      }
      if(aFirst.X-aLast.X>0 && aFirst.Y-aLast.Y==0) {
        if(aFirst.X-aSplitX>aLast.X)
        {
          aFirst.X-=aSplitX;
          return aFirst;
        }
        else return null;
      }
      if(aFirst.X-aLast.X==0 && aFirst.Y-aLast.Y<0) {
        if(aFirst.Y+aSplitY<aLast.Y)
        {
          aFirst.Y+=aSplitY;
          return aFirst;
        }
        else return null;
      }
      if(aFirst.X-aLast.X==0 && aFirst.Y-aLast.Y>0) {
        if(aFirst.Y-aSplitY>aLast.Y)
        {
          aFirst.Y-=aSplitY;
          return aFirst;
        }
        else return null;
      }
      return null;
    }
  }
}
