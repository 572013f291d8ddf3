/*
 * Serves one knowledge item as a single step of content. LoadKnowledge must run first: it fills
 * the item, its category, its text blocks and its PDF list from a repository bound to the given
 * culture, and the other methods read those fields. GetAllContentBlocksForStep returns the text
 * blocks, followed by one PDF block when the item has PDFs. GetTrackTitle builds a path from the
 * category name and the item title.
 */
using SybeLor.BusinessLayer.Repositories;
using SybeLor.Objects.Enums;
using SybeLor.Objects.Interfaces;
using SybeLor.Objects.Models;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SybeLor.BusinessLayer.Handlers
{
    public class KnowledgeHandler : IStepHandler
    {
        private RepositoryKnowledge _rep;
        private int _knowledgeId;
        private string _titlePdfBlock;

        /// <summary>
        /// These fields are null until LoadKnowledge runs, and the category also stays null when no
        /// knowledge item is found.
        /// </summary>
        Knowledge knowledge;
        KnowledgeCategory knowledgeCategory;
        List<MeasurementStep> measurementSteps;
        List<PDF> knowledgePdfs;

        public KnowledgeHandler(CultureEnum cultureId, int knowledgeId, string titlePdfBlock)
        {
            _rep = new RepositoryKnowledge(cultureId);
            _knowledgeId = knowledgeId;
            _titlePdfBlock = titlePdfBlock;
        }


        public async Task LoadKnowledge()
        {
            knowledge = await _rep.GetKnowledge(_knowledgeId);

            if (knowledge != null)
            {
                // The category lookup needs the item's KnowledgeCategoryId, so it runs only after
                // a non-null item has been loaded.
                knowledgeCategory = await _rep.GetKnowledgeCategory(knowledge.KnowledgeCategoryId);
            }

            measurementSteps = await _rep.GetKnowledgeContent(_knowledgeId);

            knowledgePdfs = await _rep.GetKnowledgePDFs(_knowledgeId);
        }


        public int GetCountOfSteps()
        {
            // A knowledge item is always shown as exactly one step.
            return 1;
        }

        public string GetTrackTitle()
        {
            // The category is fetched only when knowledge was non-null, so a non-null category
            // means knowledge.Title can be read here.
            if (knowledgeCategory != null)
            {
                return string.Format("Knowledge/{0}/{1}", knowledgeCategory.Name, knowledge.Title);
            }
            return string.Empty;
        }

        /// <summary>
        /// stepNr is not read, so every step number gets the same blocks, which fits the single
        /// step that GetCountOfSteps reports.
        /// </summary>
        public List<MeasurementStep> GetAllContentBlocksForStep(int stepNr)
        {
            // A copy of the loaded list, so the Add below leaves the loaded content as it was.
            List<MeasurementStep> contentBlocks = new List<MeasurementStep>(measurementSteps);

            //if there are some pdfs, add block 99 with showing pdfs
            MeasurementStep stepPdfItemsBlock = createPdfContentBlock(_knowledgeId);
            if (stepPdfItemsBlock != null)
            {
                contentBlocks.Add(stepPdfItemsBlock);
            }

            return contentBlocks;
        }

        private MeasurementStep createPdfContentBlock(int knowledgeId)
        {
            if (knowledgePdfs.Count > 0)
            {
                // Step 1 matches the single step. TextOrder 999 places the block after the text
                // blocks when sorted by TextOrder. Category PDF marks the block that shows PDFs.
                return new MeasurementStep()
                {
                    TextCategory = StepCategory.PDF,
                    PdfItems = knowledgePdfs,
                    Step = 1,
                    TextOrder = 999,
                    Title = _titlePdfBlock
                };
            }
            else
            {
                // Null tells GetAllContentBlocksForStep to add no PDF block when the item has no
                // PDFs.
                return null;
            }
        }
    }
}
