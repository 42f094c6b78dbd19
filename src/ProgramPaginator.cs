using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace CalroTo
{
    /// <summary>
    /// Prints one element across as many pages as it needs. The element is scaled to the page
    /// width and cut into slices of the page height, so page N draws the N-th slice of it.
    /// </summary>
    public class ProgramPaginator : DocumentPaginator
    {
        private readonly FrameworkElement element;
        private Size pageSize;

        public ProgramPaginator(FrameworkElement element)
        {
            this.element = element;
        }

        public override DocumentPage GetPage(int pageNumber)
        {
            // One page holds this much of the element's height, in the element's own units.
            double sliceHeight = pageSize.Height * element.ActualWidth / pageSize.Width;
            VisualBrush brush = new VisualBrush(element);
            brush.Stretch = Stretch.Fill;
            brush.ViewboxUnits = BrushMappingMode.Absolute;
            brush.Viewbox = new Rect(0, pageNumber * sliceHeight, element.ActualWidth, sliceHeight);

            DrawingVisual visual = new DrawingVisual();
            using (DrawingContext context = visual.RenderOpen())
            {
                context.DrawRectangle(brush, null, new Rect(pageSize));
            }
            return new DocumentPage(visual, pageSize, new Rect(pageSize), new Rect(pageSize));
        }

        public override bool IsPageCountValid
        {
            get { return true; }
        }

        public override int PageCount
        {
            get
            {
                double scaledHeight = element.ActualHeight * pageSize.Width / element.ActualWidth;
                return Math.Max(1, (int)Math.Ceiling(scaledHeight / pageSize.Height));
            }
        }

        public override Size PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        public override IDocumentPaginatorSource Source
        {
            get { return null; }
        }
    }
}
