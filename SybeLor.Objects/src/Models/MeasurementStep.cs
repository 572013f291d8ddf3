/*
 * Holds one content block of a measurement or knowledge step: its position (Step, TextOrder),
 * category, texts around an optional image, a value with its label text, and attached PDFs. The
 * constructor sets the ids and positions to -1, so an instance whose ids and positions were never
 * assigned stands apart from any value of 0 or more. Clone returns a new object carrying every
 * field's value, but it shares the image array and PDF list with the source.
 */
using SybeLor.Objects.Enums;
using System;
using System.Collections.Generic;

namespace SybeLor.Objects.Models
{
    public class MeasurementStep
    {
        /// <summary>
        /// Starts ids and positions at -1 rather than the default 0, so code can tell an unset
        /// value from a real one.
        /// </summary>
        public MeasurementStep()
        {
            id = -1;
            MeasurementId = -1;
            KnowledgeId = -1;
            Step = -1;
            TextOrder = -1;
        }
        public int id { get; set; }
        public int MeasurementId { get; set; }
        public int Step { get; set; }
        public int TextOrder { get; set; }

        /// <summary>
        /// Left at 0 by the constructor, which is not a named StepCategory member, until assigned.
        /// </summary>
        public StepCategory TextCategory { get; set; }
        public String Title { get; set; }
        public String SubTitle { get; set; }
        public String TextBeforeImage { get; set; }
        public byte[] Image { get; set; }
        public String TextAfterImage { get; set; }
        public String ValueText { get; set; }
        public String Value { get; set; }

        public int KnowledgeId { get; set; }
        /// <summary>
        /// A public field rather than a property; Clone copies it explicitly along with the
        /// properties.
        /// </summary>
        public bool IsKnowledgeStep;

        public List<PDF> PdfItems { get; set; }


        public override string ToString()
        {
            return Title;
        }

        /// <summary>
        /// Shallow copy: strings are immutable, so sharing them is harmless, but Image and PdfItems
        /// refer to the same array and list, so changing their contents through the copy also
        /// changes the original.
        /// </summary>
        public MeasurementStep Clone()
        {
            var newMeasurementStep = new MeasurementStep();
            newMeasurementStep.id = this.id;
            newMeasurementStep.IsKnowledgeStep = this.IsKnowledgeStep;
            newMeasurementStep.KnowledgeId = this.KnowledgeId;
            newMeasurementStep.MeasurementId = this.MeasurementId;
            newMeasurementStep.PdfItems = this.PdfItems;
            newMeasurementStep.Step = this.Step;
            newMeasurementStep.SubTitle = this.SubTitle;
            newMeasurementStep.TextAfterImage = this.TextAfterImage;
            newMeasurementStep.Image = this.Image;
            newMeasurementStep.TextBeforeImage = this.TextBeforeImage;
            newMeasurementStep.TextCategory = this.TextCategory;
            newMeasurementStep.TextOrder = this.TextOrder;
            newMeasurementStep.Title = this.Title;
            newMeasurementStep.Value = this.Value;
            newMeasurementStep.ValueText = this.ValueText;
            return newMeasurementStep;
        }

      
    }
}
