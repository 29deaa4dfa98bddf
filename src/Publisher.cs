/*
 * Walks a fixed trigger list, sending each "event1" to a public delegate field and any other
 * trigger to an event, numbering notifications with one shared count.
 */
using System;

namespace EventDemo
{
  //--------------------------------------------------------------//
  class Publisher
  {
    public Action<string> noEventQual = null;  // no event qualifier
    public event Action<string> EventQual;

    private string[] triggers = new string[] { "event1", "event2", "event2", "event2", "event1", "event2" };

    public void doEvents()
    {
      // Grows only when a handler runs, so triggers with no subscribers use no number.
      int notify = 0;
      foreach (string trigger in triggers)
      {
        if (trigger == "event1")
        {
          if (noEventQual != null)
            noEventQual("event #" + ++notify + " of type event1");  // publisher view self
        }
        else // trigger == "event2"
        {
          if (EventQual != null)
            EventQual("event #" + ++notify + " of type event2");  // publisher view self
        }
      }
    }
  }
}
