/*
 * Pairs an id and title with a type saying whether the id refers to a measurement or a knowledge
 * entry.
 */
using System;
using SybeLor.Objects.Enums;

namespace SybeLor.Objects.Models
{
    public class SearchResultItem
    {
        public SearchResultItem()
        {
        }

        public int Id { get; set; }
        public string Title { get; set; }
        public SearchResultItemType Type { get; set; }
    }
}
