using System;
using System.Collections.Specialized;
using Microsoft.ContentManagement.Publishing;
using Microsoft.ContentManagement.Publishing.Events;

using Microsoft.ContentManagement.Interop.AEInterfaces;


namespace CyneNor.Tools
{
   /// <summary>
   ///    This class holds methods for Checking if a resource has connections to a posting.
   /// </summary>
   public class  CheckResourceDependencies
   {
      /// <summary>
      ///    Initilize the class
      /// </summary>
      public CheckResourceDependencies()
      {
      }

      /// <summary>
      ///   This function gets the dependend postings from a Microsoft.ContentManagement.Publishing.Resource
      /// </summary>
      public static StringCollection GetDependendPosting(CmsContext cmsContext,  Resource resource)
      {
         // Collects the identifiers from the second search only; identifiers found by the first
         // search are never added themselves. An empty first result gives an empty collection.
         StringCollection StrColDependend = new StringCollection();

         IAEServer5 srv = cmsContext.Server as IAEServer5;
         // Each search is reset before its options are set, so options from an earlier search on
         // the same server object do not carry over.
         srv.ClearSearch("DependantsOnResGalleryItem");
         srv.SetSearchOption("GalleryItemGuid", resource.Guid, true);  
         srv.SetSearchOption("NodeType", "Page", true);  
         srv.SetSearchOption("FilterByVersion", "Both", true);

         // searchResult1 is copied in full before srv is reused, because the inner
         // search replaces the server's search state.
         IAEServerSearchResult searchResult1 = srv.ExecuteSearch();
         string[] strArrDependend = new string[searchResult1.Count];
         for (int i = 0; i < strArrDependend.Length; i++)
         {
            strArrDependend[i] = searchResult1[i];
         }
         for (int i = 0; i < strArrDependend.Length; i++)
         {
            srv.ClearSearch("ShortcutsToNode");
            // Each dependent page found by the first search is looked up again to find the
            // shortcuts that point to it.
            srv.SetSearchOption("GuidOfNode", strArrDependend[i], true);   
            IAEServerSearchResult searchResult2 = srv.ExecuteSearch();
            for (int j = 0; j < searchResult2.Count; j++)
            {
               // Duplicates are kept, so a posting reached through more than one dependent can
               // appear more than once.
               StrColDependend.Add(searchResult2[j]);
            }
         }
         return StrColDependend;
      }  
   }
}
