/*
 * Wires two subscribers to a publisher and runs its triggers, showing that the plain delegate
 * field can be invoked from outside the publisher.
 */
using System;

namespace EventDemo
{
  //--------------------------------------------------------------//
  public class Test
  {
    static void Main(string[] args)
    {
      Console.Write("\n  Demonstrate use of event qualifier for delegates");
      Console.Write("\n ==================================================\n");

      Publisher p = new Publisher();

      // allow this subscriber to invoke publisher's method

      Subscriber s1 = new Subscriber("sub1");
      p.noEventQual += s1.eventHandler;
      // This compiles only because noEventQual is a field; the same call on EventQual would not.
      p.noEventQual("non publisher invocation");

      p.EventQual += s1.eventHandler;  // allow event callbacks


      Subscriber s2 = new Subscriber("sub2");
      p.EventQual += s2.eventHandler;

      p.doEvents();

      Console.Write("\n\n");
    }
  }
}
