/*
 * Keeps a bounded, doubly linked history of objects with a movable cursor, plus a holder that
 * groups three shape elements with a label. Append links a new node after the cursor, which cuts
 * off any nodes ahead of it, and drops the oldest node once the count passes the limit. MoveBack
 * and MoveForward walk the cursor along the links and adjust the count, so the count tracks the
 * cursor's position from the oldest kept node rather than the number of nodes. A flag marks a
 * cursor that has stepped back past the oldest node. Each cursor property and method reports an
 * exception through ErrorReporter and rethrows it.
 */
using System;
using System.Windows.Forms;
using branolix.Webarchitect.Shapes;  
using branolix.Webarchitect;
using System.Web;
using branolix.LicenseManager;
using branolix.Common;


namespace App.Resources
{
    /// <summary>
    /// Groups three shape elements and a label; the constructor takes them in the order first,
    /// second, third, label.
    /// </summary>
    public class ElementTriplet
    {
        public ShapeElement First;
        public string Label;
        public ShapeElement Third;
        public ShapeElement Second;

        public ElementTriplet(ShapeElement first, ShapeElement second, ShapeElement third, string label)
        {
            First = first;
            Third = third;
            Second = second;
            Label = label;
        }
    }

    // Datencontainer für ein doppelt verkettetes Element
    public class ListNode
    {
        public ListNode Next;
        public ListNode Previous;
        public object Value;

        public ListNode(object value)
        {
            Value = value;
        }
    }
}

namespace App.Resources
{
    public class NodeCursor
    {
        /// <summary>
        /// Holds the most recently appended node, while tail holds the oldest kept node.
        /// </summary>
        private ListNode head;
        private ListNode tail;
        // Aktuelles Element
        private ListNode current;
        /// <summary>
        /// Append trims the oldest node whenever Count would exceed this value.
        /// </summary>
        private int limit;
        // Anzahl Elemente
        private int count;
        /// <summary>
        /// True at construction and after MoveBack reaches the oldest node; Append and MoveForward
        /// clear it.
        /// </summary>
        private bool atStart;

        public NodeCursor(int maximum)
        {
            Limit = maximum;
            count = 0;
            head = null;
            tail = null;
            current = null;
            atStart = true;
        }

        // Properties

        public int Limit
        {
            get
            {
                try
                {
                    return limit;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportError(ex, this);
                    throw;
                }

            }
            set
            {
                try
                {
                    limit = value;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportDisposeError(ex, this, value);
                    throw;
                }

            }
        }

        /// <summary>
        /// Counts from the oldest kept node up to and including the cursor, so MoveBack lowers it
        /// and MoveForward raises it.
        /// </summary>
        public int Count
        {
            get
            {
                try
                {
                    return count;
                }
                catch (Exception ex)
                {
                    ErrorReporter.ReportError(ex, this);
                    throw;
                }
            }
        }

        /// <summary>
        /// Null values are ignored. Example with Limit 3: appending A, B and C gives Count 3;
        /// appending D raises Count to 4, so A is unlinked, B becomes the tail and Count returns to
        /// 3.
        /// </summary>
        public void Append(object value)
        {
            ListNode node = null;
            try
            {
                // Put-Element ist nicht null 
                if (value != null)
                {
                    node = new ListNode(value);

                    // Liste leer
                    if (Count == 0)
                    {
                        // Erste Element der Liste 
                        node.Next = null;
                        node.Previous = null;
                        head = node;
                        tail = node;
                        current = node;
                    }
                    else
                    {
                        //Neuer Schwanz
                        node.Previous = current;
                        node.Next = null;
                        // Replaces any forward link from the cursor, so nodes ahead of a position
                        // reached by MoveBack become unreachable.
                        current.Next = node;

                        // Head-Zeiger 
                        head = node;
                        current = node;
                        if (Count == 1)
                        {
                            tail.Next = node;
                        }
                    }
                    count++;
                    // Maximale Liste erreicht   
                    if (Limit < Count)
                    {
                        // Advancing tail and clearing its Previous link detaches the oldest node.
                        tail = tail.Next;
                        tail.Previous = null;
                        count--;
                    }
                    atStart = false;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDialogError(ex, this, value, node);
                throw;
            }
        }

        /// <summary>
        /// Returns the value at the cursor before stepping back, then moves to the previous node
        /// and lowers Count; at the oldest node it stays put and sets the start flag. Returns null
        /// on an empty list.
        /// </summary>
        public object MoveBack()
        {
            object result = null;
            try
            {
                if (current != null)
                {
                    result = current.Value;
                    if (current.Previous != null)
                    {
                        current = current.Previous;
                        count--;
                        atStart = false;
                    }
                    else
                    {
                        atStart = true;
                    }
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, result);
                throw;
            }
        }
        /// <summary>
        /// Example with A then B appended: MoveBack returns B and moves to A with Count 1; MoveBack
        /// again returns A and sets the flag; MoveForward clears it and returns A without moving;
        /// MoveForward then moves to B with Count 2 and returns B.
        /// </summary>
        public object MoveForward()
        {
            object result = null;
            try
            {

                if (current != null)
                {
                    if (atStart == false)
                    {
                        // At the newest node the cursor stays and its value is returned again.
                        if (current.Next != null)
                        {
                            current = current.Next;
                            count++;
                        }
                    }
                    else
                    {
                        // The cursor already stands on the oldest node, so clearing the flag is
                        // this call's only step before its value is returned.
                        atStart = false;
                    }
                    result = current.Value;
                    return result;
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportDisposeError(ex, this, result);
                throw;
            }

        }
        /// <summary>
        /// False only before the first Append or after MoveBack has reached the oldest node.
        /// </summary>
        public bool IsPositioned()
        {
            try
            {
                return (atStart == false);
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this);
                throw;
            }
        }

        // Prüft ob noch ein nächstes Element existiert
        public bool HasNext()
        {
            try
            {
                if (current == null)
                {
                    return false;
                }
                // A node lies ahead only after MoveBack and before a new Append cuts the forward
                // nodes off.
                if (current.Next == null)
                {
                    return false;
                }
                else
                {
                    return true;

                }
            }
            catch (Exception ex)
            {
                ErrorReporter.ReportError(ex, this);
                throw;
            }


        }

    }
}
