/*
 * Reads the private static tipsArr of Tips by reflection and calls GetTips 3000 times, capturing
 * the console each time: the printed index must match the returned tip, and every index must
 * appear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

public class TipsTests {
    [Fact]
    public void GetTipsReturnsTipsOfTheListAndReachesEveryIndex() {
        string[] tips = (string[])typeof(Tips).GetField("tipsArr", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        var seen = new SortedSet<int>();
        TextWriter console = Console.Out;
        try {
            for (int i = 0; i < 3000; i++) {
                var log = new StringWriter();
                Console.SetOut(log);
                string tip = Tips.GetTips();
                Assert.Matches(@"^GetTips = \d+\r?\n$", log.ToString());
                // int.Parse accepts the trailing newline, since its default style allows trailing
                // white space.
                int index = int.Parse(log.ToString().Substring("GetTips = ".Length));
                Assert.Equal(tips[index], tip);
                seen.Add(index);
            }
        } finally {
            Console.SetOut(console);
        }
        Assert.Equal(Enumerable.Range(0, tips.Length), seen);
    }
}
