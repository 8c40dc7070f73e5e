using System.Windows.Documents;

namespace EldeNia.UIL.FlowDocuments
{
    /// <summary>
    /// Fills a FlowDocument template with the data to print.
    /// </summary>
    public interface IDocumentRenderer
    {
        void Render(FlowDocument doc, object data);
    }
}
