/*
 * Checks the host bridges: a handler object given an action is assigned to a proxy, and invoking
 * the proxy's Target reaches the action. It also checks how the recent list and property strings
 * are parsed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace WpfControls.Tests
{
    public class FoundationTests
    {
        [Fact]
        public void WPFControlEventReachesTheHostsAction()
        {
            string seen = null;
            CWPFControlEventHandler handler = new CWPFControlEventHandler();
            handler.SetEventHandler(args => seen = args.GetControlName() + "=" + args.Value());
            CWPFControlEventHandlerProxy proxy = new CWPFControlEventHandlerProxy();
            proxy.Assign(handler);

            ((EventHandler<WPFControlEventArgs>)proxy.Target)(this, new WPFControlEventArgs("Open", "True"));

            Assert.Equal("Open=True", seen);
        }

        [Fact]
        public void CommandExecuteReachesTheHostsAction()
        {
            string seen = null;
            CCommandExecuteEventHandler handler = new CCommandExecuteEventHandler();
            handler.SetEventHandler(args => seen = args.GetName() + args.IsChecked() + args.IsFavChange());
            CCommandExecuteEventHandlerProxy proxy = new CCommandExecuteEventHandlerProxy();
            proxy.Assign(handler);

            ((EventHandler<CommandExecuteEventArgs>)proxy.Target)(this, new CommandExecuteEventArgs("a.pdf", true, true));

            Assert.Equal("a.pdfTrueTrue", seen);
        }

        [Fact]
        public void ReadRecentListMarksFavouritesAndToleratesAMissingFile()
        {
            string saved = Helpers.RecentListPath;
            Helpers.RecentListPath = Path.GetTempFileName();
            try
            {
                // A leading '*' marks a favourite and is stripped from the path, and the blank
                // line yields no entry.
                File.WriteAllLines(Helpers.RecentListPath, new string[] { "*C:\\fav.pdf", "", "C:\\plain.pdf" });
                Assert.Equal("True C:\\fav.pdf|False C:\\plain.pdf", string.Join("|", Helpers.ReadRecentList().Select(f => f.IsFavorite + " " + f.Path)));
                File.Delete(Helpers.RecentListPath);
                // A missing file yields an empty list rather than an exception.
                Assert.Empty(Helpers.ReadRecentList());
            }
            finally
            {
                // RecentListPath is static, so it is put back for the other tests.
                Helpers.RecentListPath = saved;
            }
        }

        [Fact]
        public void ParsePropertiesSplitsPairsAtTheFirstEqualsSign()
        {
            // The input splits on ';', and each piece splits at its first '=' only, so "text=a=b"
            // keeps "a=b". The empty piece between ";;" is dropped, and "flag", which has no '=',
            // gets an empty value.
            List<PropertyItem> items = Helpers.ParseProperties("color=#FF0000;text=a=b;;flag");
            Assert.Equal("color:#FF0000|text:a=b|flag:", string.Join("|", items.Select(i => i.Key + ":" + i.Value)));
        }
    }
}
