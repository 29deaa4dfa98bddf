/*
 * Checks a publisher/subscriber demo by its console text. Both tests run code through captured,
 * which redirects Console.Out into a string. One test runs the program's entry point. The other
 * raises events on a Publisher with and without a handler attached.
 */
using System;
using System.IO;
using Xunit;

namespace EventDemo
{
  //----< both tests swap Console.Out, so they share one class >--//

  public class PublisherTests
  {
    static string captured(Action run)
    {
      TextWriter saved = Console.Out;
      StringWriter writer = new StringWriter();
      Console.SetOut(writer);
      // The finally restores the saved writer even if run throws, so later code does not write
      // into this capture.
      try { run(); }
      finally { Console.SetOut(saved); }
      return writer.ToString();
    }

    //----< job 1: the demo run through the program's own Main >---//

    [Fact]
    public void demoRunNotifiesEachSubscriberOfItsOwnDelegate()
    {
      string output = captured(() =>
        typeof(Subscriber).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] }));

      Assert.Contains("Subscriber sub1 notified of non publisher invocation", output);
      for (int i = 1; i <= 6; ++i)
      {
        // In the demo run, events 1 and 5 are event1 and the rest are event2, so sub2 must report
        // only the event2 numbers.
        string type = (i == 1 || i == 5) ? "event1" : "event2";
        Assert.Contains("Subscriber sub1 notified of event #" + i + " of type " + type, output);
        string sub2 = "Subscriber sub2 notified of event #" + i + " ";
        if (type == "event2")
          Assert.Contains(sub2, output);
        else
          Assert.DoesNotContain(sub2, output);
      }
    }

    //----< job 2: raising only to attached handlers, numbered >---//

    [Fact]
    public void doEventsRaisesOnlyToAttachedHandlersAndNumbersWhatItSends()
    {
      // With no handler attached, doEvents writes nothing at all.
      Assert.Equal("", captured(() => new Publisher().doEvents()));

      Publisher p = new Publisher();
      p.EventQual += new Subscriber("sub2").eventHandler;
      string expected = "";
      // Only sub2 is attached, so numbering counts only what reaches it: four event2 lines, #1 to
      // #4, each led by a newline.
      for (int i = 1; i <= 4; ++i)
        expected += "\n  Subscriber sub2 notified of event #" + i + " of type event2";
      Assert.Equal(expected, captured(() => p.doEvents()));
    }
  }
}
