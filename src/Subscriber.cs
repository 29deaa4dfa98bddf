/*
 * Holds a name and writes each notification it receives to the console, tagged with that name.
 */
using System;

namespace EventDemo
{
  //--------------------------------------------------------------//
  public class Subscriber
  {
    public string name { get; set; }

    //----< Constructor set name >---------------------------------//

    public Subscriber(string Name)
    {
      name = Name;
    }

    //----< Publisher calls this handler >-------------------------//

    public void eventHandler(string notification)
    {
      // The leading newline puts each notification on its own line.
      Console.Write("\n  Subscriber {0} notified of {1}", name, notification);
    }
  }
}
