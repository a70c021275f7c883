// Stand-in for Aspose.Slides (paid licence, not to be had here): a slide of the in-memory model.
namespace Aspose.Slides
{
    using System;

    public interface ISlide
    {
        ShapeCollection Shapes { get; }
        CustomData CustomData { get; }
        uint SlideId { get; }
        int SlideNumber { get; }
        LayoutSlide LayoutSlide { get; }
    }

    [Serializable]
    public class Slide : ISlide
    {
        public ShapeCollection Shapes { get; } = new ShapeCollection();
        public CustomData CustomData { get; } = new CustomData();
        public uint SlideId { get; internal set; }
        public LayoutSlide LayoutSlide { get; internal set; }

        /// <summary>
        /// One-based position in the presentation.
        /// </summary>
        public int SlideNumber => Presentation.Slides.IndexOf(this) + 1;

        [field: NonSerialized]
        internal Presentation Presentation { get; private set; }

        public void Remove()
        {
            Presentation.Slides.Remove(this);
            Presentation = null;
        }

        internal void Attach(Presentation owner)
        {
            Presentation = owner;
            Shapes.Attach(this);
        }
    }
}
