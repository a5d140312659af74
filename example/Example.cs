#:project ../src/CheckResourceDependencies.csproj
// A small site on the stand-in server; prints the postings that depend on each resource given.
using CyneNor.Tools;
using Microsoft.ContentManagement.Interop.AEInterfaces;
using Microsoft.ContentManagement.Publishing;

AEServer server = new AEServer();
server.AddNode("home", "logo", "banner");
server.AddNode("about", "logo");
server.AddNode("welcome", "home");
server.AddNode("team", "about");
CmsContext cmsContext = new CmsContext { Server = server };
foreach (string guid in args)
{
   foreach (var posting in CheckResourceDependencies.GetDependendPosting(cmsContext, new Resource { Guid = guid }))
   {
      Console.WriteLine(guid + ": " + posting);
   }
}
