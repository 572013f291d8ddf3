/*
 * Data holder for a downloadable PDF tied to a knowledge entry and an article. Its Url is derived
 * from ArticleId; KnowledgeId is a string here, unlike the int ids elsewhere.
 */
using System;

namespace SybeLor.Objects.Models
{
    public class PDF
    {
        public PDF()
        {
        }

        public int id { get; set; }
        public String Name { get; set; }
        public String KnowledgeId { get; set; }
        public String ArticleId { get; set; }
        /// <summary>
        /// Built on each read: ArticleId "123" gives a URL ending in ArticleNr=123, and a null
        /// ArticleId leaves the query value empty.
        /// </summary>
        public String Url
        {
            get { return String.Format("http://assets.example/Handlers/MarketingAssetHandler.ashx?ArticleNr={0}", ArticleId); }
        }
    }
}
