// Stand-in for the content server's Microsoft.ContentManagement assemblies, which no package
// registry serves: an in-memory server holding just what GetDependendPosting uses.
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.ContentManagement.Publishing.Events
{
}

namespace Microsoft.ContentManagement.Publishing
{
   public class CmsContext
   {
      public object Server { get; set; }
   }

   public class Resource
   {
      public string Guid { get; set; }
   }
}

namespace Microsoft.ContentManagement.Interop.AEInterfaces
{
   public interface IAEServerSearchResult
   {
      int Count { get; }
      string this[int index] { get; }
   }

   public interface IAEServer5
   {
      void ClearSearch(string name);
      void SetSearchOption(string name, string value, bool flag);
      IAEServerSearchResult ExecuteSearch();
   }

   /// <summary>
   ///    The server, in memory: a node is its guid, then the guids it links to. A search finds
   ///    the nodes that link to a guid; the server is its own result, so that reads the latest.
   /// </summary>
   public class AEServer : IAEServer5, IAEServerSearchResult
   {
      List<string[]> nodes = new List<string[]>();
      Dictionary<string, string> options = new Dictionary<string, string>();
      List<string> results = new List<string>();
      string search;

      public void AddNode(params string[] node)
      {
         nodes.Add(node);
      }

      public void ClearSearch(string name)
      {
         search = name;
         options.Clear();
      }

      public void SetSearchOption(string name, string value, bool flag)
      {
         options[name] = value;
      }

      public IAEServerSearchResult ExecuteSearch()
      {
         string target = options[search == "ShortcutsToNode" ? "GuidOfNode" : "GalleryItemGuid"];
         results = nodes.Where(node => node.Skip(1).Contains(target)).Select(node => node[0]).ToList();
         return this;
      }

      public int Count => results.Count;

      public string this[int index] => results[index];
   }
}
