/*
 * Holds a serializable arc as two PointWr endpoints and returns their positions as
 * System.Drawing.Point values.
 */
using System;
using System.Drawing;

namespace branolix.Webarchitect.Shapes
{
  [Serializable]
  public class GraphArc
  {
    /// <summary>
    /// Both endpoints are public and can be reassigned, so the getters read whichever endpoint is
    /// current.
    /// </summary>
    public PointWr start;
    public PointWr end;

    public GraphArc(PointWr p1, PointWr p2)
    {
      this.start = p1;
      this.end = p2;
    }

    /// <summary>
    /// If start is null, the error is reported and then rethrown; Point is a struct, so the caller
    /// gets a copy.
    /// </summary>
    public Point GetStartPoint()
    {
      try
      {
        return this.start.point;
      }
      catch (Exception exception)
      {
        App.Resources.ErrorReporter.ReportError(exception, this);
        throw;
      }
    }

    public Point GetEndPoint()
    {
      try
      {
        return this.end.point;
      }
      catch (Exception exception)
      {
        App.Resources.ErrorReporter.ReportError(exception, this);
        throw;
      }
    }
  }
}
