/*
 * Reads knowledge articles, their categories, text blocks and PDFs for the culture given at
 * construction, by building SQL strings and handing them to the inherited Query and
 * FindWithQueryAsync helpers. SearchAsync wraps the article text search and turns each hit into a
 * SearchResultItem tagged as knowledge. Category and article listings filter on the stored
 * culture, while lookups by Id use the Id alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;

using SybeLor.Objects.Models;
using SybeLor.Objects.Enums;

namespace SybeLor.BusinessLayer.Repositories
{
  public class RepositoryKnowledge : BaseRepository
  {
    public RepositoryKnowledge(CultureEnum culture)
      : base(culture) { }

    #region ViewModel methods
    public Task<List<SearchResultItem>> SearchAsync(string searchString, CancellationToken cancellationToken)
    {
      // The token is passed only to Task.Run, so it can stop the work from starting but is not
      // handed to the query itself.
      return Task.Run(async () =>
      {
        var results = await SearchForKnowledgeArticles(searchString);
        return results.Select(s => new SearchResultItem() { Id = s.id, Title = s.Title, Type = SearchResultItemType.Knowledge }).ToList();
      }, cancellationToken);
    }
    #endregion

    #region Database Methods
    public async Task<List<Knowledge>> SearchForKnowledgeArticles(string searchString)
    {
      // Null becomes an empty string, which gives LIKE '%%' and so matches every article of the
      // culture; each single quote is doubled so the text stays inside the SQL literal, e.g. it's
      // becomes it''s.
      string escapedSearch = (searchString ?? string.Empty).Replace("'", "''");
      string query = string.Format("SELECT k.* FROM syncKnowledge AS k WHERE k.CultureId = {0} AND ", (int)culture);
      // An article matches on its title or on any of its text rows, before or after the image.
      query += string.Format("(k.Title LIKE '%{0}%' OR EXISTS (SELECT * FROM syncKnowledgeText AS kt WHERE kt.KnowledgeId = k.Id AND (kt.textbeforeimage LIKE '%{0}%' OR kt.textafterimage LIKE '%{0}%')) ", escapedSearch);
      query += ") COLLATE NOCASE";
      return await Query<Knowledge>(query);
    }
    #endregion

    #region Categories

    public async Task<List<KnowledgeCategory>> GetAllKnowledgeCategories()
    {
      string query = "SELECT tbC.id, tbC.Name, COUNT(tbK.id) as CountItems";
      query += " FROM SyncKnowledgeCategory tbC";
      // Inner join, so categories with no article in the current culture are not listed, and
      // CountItems counts only that culture's articles.
      query += " INNER JOIN syncKnowledge tbK ON tbC.id = tbK.KnowledgeCategoryId";
      query += string.Format(" WHERE tbK.CultureId = {0}", (int)culture);
      query += " GROUP BY tbC.id, tbC.Name ORDER BY tbC.Name COLLATE NOCASE";
      return await Query<KnowledgeCategory>(query);
    }
    public async Task<KnowledgeCategory> GetKnowledgeCategory(int id)
    {
      string query = "SELECT tbC.id, tbC.Name, COUNT(tbK.id) as CountItems";
      query += " FROM syncKnowledgeCategory tbC";
      query += " INNER JOIN syncKnowledge tbK ON tbC.id = tbK.KnowledgeCategoryId";
      query += string.Format(" WHERE tbc.CultureId = {0} AND tbc.id = {1} AND tbK.CultureId = {0} COLLATE NOCASE", (int)culture, id);

      return await FindWithQueryAsync<KnowledgeCategory>(query);
    }
    #endregion

    #region GetKnowledge

    public async Task<List<Knowledge>> GetAllKnowledgeForCategory(int categoryId)
    {
      string query = string.Format("SELECT * FROM syncKnowledge WHERE CultureId = {0} AND KnowledgeCategoryId={1} ORDER BY Title COLLATE NOCASE", (int)culture, categoryId);
      return await Query<Knowledge>(query);
    }
    public async Task<Knowledge> GetKnowledge(int id)
    {
      return await FindWithQueryAsync<Knowledge>(string.Format("SELECT * FROM syncKnowledge WHERE Id = {0}", id));
    }
    #endregion

    #region Steps
    public async Task<List<MeasurementStep>> GetKnowledgeContent(int knowledgeId)
    {
      // Text rows are loaded as MeasurementStep in textorder sequence, and each one is flagged as
      // a knowledge step before return.
      var content = await Query<MeasurementStep>(string.Format("SELECT * FROM syncKnowledgeText WHERE KnowledgeId = {0} ORDER BY textorder", knowledgeId));

      foreach (var step in content)
      {
        step.IsKnowledgeStep = true;
      }

      return content;
    }
    public async Task<MeasurementStep> GetKnowledgeStep(int stepId)
    {
      return await FindWithQueryAsync<MeasurementStep>(string.Format("SELECT * FROM syncKnowledgeText WHERE Id = {0}", stepId));
    }
    #endregion

    #region PDF
    public async Task<List<PDF>> GetKnowledgePDFs(int knowledgeId)
    {
      string query = string.Format("SELECT * FROM syncKnowledgePdf WHERE KnowledgeId = {0}", knowledgeId);
      return await Query<PDF>(query);
    }
    #endregion
  }
}
