/*
 * Runs one text search across the knowledge and measurement repositories at once and reports the
 * merged list through the SearchCompleted event. Each call to Search cancels the token of the
 * previous call and blocks until both repository tasks finish. It then raises the event with
 * knowledge hits first and measurement hits after.
 */
using System;
using System.Collections.Generic;

using System.Threading;
using System.Threading.Tasks;

using SybeLor.Objects.Models;
using SybeLor.Objects.Enums;
using SybeLor.BusinessLayer.Repositories;

namespace SybeLor.BusinessLayer.BusinessLayer
{
  public class SearchViewModel
  {
    RepositoryKnowledge repositoryKnowledge = null;
    RepositoryMeasurement repositoryMeasurement = null;
    /// <summary>
    /// Token source of the most recent Search call; it is replaced on every call, so the token that
    /// gets cancelled is always an older call's.
    /// </summary>
    CancellationTokenSource lastCancelSource = null;

    public SearchViewModel(CultureEnum culture)
    {
      this.repositoryKnowledge = new RepositoryKnowledge(culture);
      this.repositoryMeasurement = new RepositoryMeasurement(culture);
    }
    
    public void Search(string searchText)
    {
      if (lastCancelSource != null)
      {
        lastCancelSource.Cancel();
      }

      lastCancelSource = new CancellationTokenSource();
      CancellationToken lastCancelToken = lastCancelSource.Token;

      var taskKnowledge = repositoryKnowledge.SearchAsync(searchText, lastCancelToken);
      var taskMeasurement = repositoryMeasurement.SearchAsync(searchText, lastCancelToken);

      List<SearchResultItem> searchResults = new List<SearchResultItem>();
      // Blocks the calling thread until both searches finish or the current token is cancelled by
      // a newer call.
      Task.WaitAll(new[] { taskKnowledge, taskMeasurement }, lastCancelToken);

      searchResults.AddRange(taskKnowledge.Result);
      searchResults.AddRange(taskMeasurement.Result);
      
      if (SearchCompleted != null)
      {
        SearchCompleted(this, new SearchCompletedEventArgs() { SearchText = searchText, Results = searchResults });
      }
    }

    public event EventHandler<SearchCompletedEventArgs> SearchCompleted;
  }

  public class SearchCompletedEventArgs : EventArgs
  {
    public string SearchText { get; set; }
    public List<SearchResultItem> Results { get; set; }
  }
}
