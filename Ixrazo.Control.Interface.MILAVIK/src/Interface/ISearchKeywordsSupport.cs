/*
 * Declares one read-only string, so callers can read keywords but not set them.
 */
namespace Ixrazo.Control.Interface.MILAVIK.Interface
{
    public interface ISearchKeywordsSupport
    {
        string SearchKeywords { get; }
    }
}
