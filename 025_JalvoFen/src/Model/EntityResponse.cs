/*
 * Holds one page of ItemEntity items with total record and page counts, requested and current page
 * sizes and the page number.
 */
namespace JalvoFen.Model
{
    /// <summary>
    /// Backup response type
    /// </summary>
    public class EntityResponse
    {
        public int totalRecords { get; set; }

        public int totalPages { get; set; }

        public int requestedPageSize { get; set; }

        public int currentPageSize { get; set; }

        public int currentPageNumber { get; set; }

        public System.Collections.Generic.List<ItemEntity> items { get; set; }
    }    
}
