/*
 * Checks GetDependendPosting against an in-memory server where pages link to resources and
 * postings link to pages. The expected result is every posting reached through each page that uses
 * the resource.
 */
using Microsoft.ContentManagement.Interop.AEInterfaces;
using Microsoft.ContentManagement.Publishing;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace CyneNor.Tools.Tests
{
   [TestClass]
   public class CheckResourceDependenciesTests
   {
      /// <summary>
      ///    Every page that uses the resource gives its postings, in order, duplicates kept.
      /// </summary>
      [TestMethod]
      public void GetDependendPostingFollowsEveryUsingPage()
      {
         AEServer server = new AEServer();
         server.AddNode("page1", "logo");
         server.AddNode("page2", "banner");
         server.AddNode("page3", "logo");
         // postA links to both pages that use logo, so it is expected twice.
         server.AddNode("postA", "page1", "page3");
         server.AddNode("postB", "page3");
         CmsContext cmsContext = new CmsContext { Server = server };

         // Pages linking to logo are found as page1, then page3. page1 yields postA, and page3
         // yields postA and postB.
         CollectionAssert.AreEqual(new[] { "postA", "postA", "postB" },
            CheckResourceDependencies.GetDependendPosting(cmsContext, new Resource { Guid = "logo" }));
         // No node links to none, so the expected result is empty rather than an error.
         Assert.AreEqual(0, CheckResourceDependencies.GetDependendPosting(cmsContext, new Resource { Guid = "none" }).Count);
      }
   }
}
