/*
 * Appends one content step to a container in a fixed order: text before the image, the image, text
 * after it, then a read-more button when the step links to knowledge. Each piece is added only
 * when its data is present. Only the image objects are returned, so the caller can later recycle
 * their bitmaps through IRemovable; with no image the list is empty.
 */
using System.Collections.Generic;
using System.IO;
using SybeLor.Objects.Models;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using SybeLor.Objects.Interfaces;

namespace SybeLor.Droid
{
    class BlockGeneric
    {
        public BlockGeneric()
        {

        }
        
        public static List<IRemovable> AddGenericBlockToContainer(Context context, ViewGroup container, MeasurementStep block)
        {
            var disposables = new List<IRemovable>();

            if (!string.IsNullOrEmpty(block.TextBeforeImage))
            {
                new BlockText(context,container, block.TextBeforeImage);
            }

            if (block.Image != null)
            {
              var image = new BlockImage(context, new System.IO.MemoryStream(block.Image), block.id, container, block.IsKnowledgeStep);
              disposables.Add(image);
            }

            if (!string.IsNullOrEmpty(block.TextAfterImage))
            {
                new BlockText(context, container, block.TextAfterImage);
            }

            // A zero or negative KnowledgeId adds no button.
            if (block.KnowledgeId > 0)
            {
                new ReadMoreButton(context, container, block.KnowledgeId);
            }

            return disposables;
        }

  

     
    }
}
