// Stand-in for Aspose.Slides (paid licence, not to be had here): an in-memory presentation model.
// It reads and writes no PPTX: a presentation loads and saves its own model, whatever the SaveFormat says.
namespace Aspose.Slides.Export
{
    public enum SaveFormat { Pptx, Pptm, Ppt }
}

namespace Aspose.Slides
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Formatters.Binary;
    using Aspose.Slides.Export;

    [Serializable]
    public class Presentation : IDisposable
    {
        public Presentation(Stream stream)
        {
            var loaded = new BinaryFormatter().Deserialize(stream);
            var members = FormatterServices.GetSerializableMembers(typeof(Presentation));
            FormatterServices.PopulateObjectMembers(this, members, FormatterServices.GetObjectData(loaded, members));
            Slides.Owner = this;
            Masters.Owner = this;
            foreach (Slide slide in Slides)
            {
                slide.Attach(this);
            }
        }

        public Presentation(string path) : this(new MemoryStream(File.ReadAllBytes(path)))
        {
        }

        public SlideCollection Slides { get; private set; }
        public MasterSlideCollection Masters { get; private set; }
        public SectionCollection Sections { get; private set; }
        public ImageCollection Images { get; private set; }
        public CustomData CustomData { get; private set; }
        public SlideSize SlideSize { get; private set; }
        public HyperlinkQueries HyperlinkQueries => new HyperlinkQueries(this);

        public void Save(Stream stream, SaveFormat format)
        {
            new BinaryFormatter().Serialize(stream, this);
        }

        public void Save(string path, SaveFormat format)
        {
            using (var stream = File.Create(path))
            {
                Save(stream, format);
            }
        }

        /// <summary>
        /// Releases nothing in this stub, unlike Aspose.Slides, whose Dispose frees the resources a
        /// loaded presentation holds.
        /// </summary>
        public void Dispose()
        {
        }

        internal static T Clone<T>(T item)
        {
            var stream = new MemoryStream();
            new BinaryFormatter().Serialize(stream, item);
            stream.Position = 0;
            return (T)new BinaryFormatter().Deserialize(stream);
        }
    }

    [Serializable]
    public class SlideSize
    {
        public SizeF Size { get; set; }
    }

    [Serializable]
    public class SlideCollection : IEnumerable<ISlide>
    {
        private readonly List<Slide> slides = new List<Slide>();
        private uint lastSlideId = 255;

        internal Presentation Owner { get; set; }

        public int Count => slides.Count;

        public ISlide this[int index] => slides[index];

        /// <summary>
        /// A new slide on the layout, holding copies of the layout's shapes.
        /// </summary>
        public ISlide InsertEmptySlide(int index, LayoutSlide layout)
        {
            var slide = new Slide { LayoutSlide = layout };
            foreach (var shape in layout.Shapes)
            {
                slide.Shapes.AddClone(shape);
            }
            return Insert(index, slide);
        }

        /// <summary>
        /// Appends a copy of the slide, which may come from another presentation; it keeps that slide's layout.
        /// </summary>
        public ISlide AddClone(ISlide sourceSlide)
        {
            var slide = Presentation.Clone((Slide)sourceSlide);
            slide.LayoutSlide = sourceSlide.LayoutSlide;
            return Insert(slides.Count, slide);
        }

        internal int IndexOf(Slide slide) => slides.IndexOf(slide);

        internal void Remove(Slide slide) => slides.Remove(slide);

        private Slide Insert(int index, Slide slide)
        {
            slide.SlideId = ++lastSlideId;
            slides.Insert(index, slide);
            slide.Attach(Owner);
            return slide;
        }

        public IEnumerator<ISlide> GetEnumerator() => slides.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    [Serializable]
    public class LayoutSlide
    {
        public string Name { get; set; }
        public ShapeCollection Shapes { get; } = new ShapeCollection();
    }

    [Serializable]
    public class MasterSlide
    {
        public string Name { get; set; }
        public List<LayoutSlide> LayoutSlides { get; } = new List<LayoutSlide>();
    }

    [Serializable]
    public class MasterSlideCollection : IEnumerable<MasterSlide>
    {
        private readonly List<MasterSlide> masters = new List<MasterSlide>();

        internal Presentation Owner { get; set; }

        /// <summary>
        /// Removes the masters whose layouts no slide uses.
        /// </summary>
        public void RemoveUnused(bool ignorePreserveField)
        {
            // The ignorePreserveField argument is ignored here, so every master with no layout
            // used by a slide is removed. In Aspose.Slides, passing false keeps masters that are
            // marked to be preserved.
            masters.RemoveAll(master => !Owner.Slides.Any(slide => master.LayoutSlides.Contains(slide.LayoutSlide)));
        }

        public IEnumerator<MasterSlide> GetEnumerator() => masters.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    [Serializable]
    public class Section
    {
        public string Name { get; set; }
        public ISlide StartedFromSlide { get; set; }
    }

    [Serializable]
    public class SectionCollection : List<Section>
    {
        public Section AddSection(string name, ISlide startedFromSlide)
        {
            var section = new Section { Name = name, StartedFromSlide = startedFromSlide };
            Add(section);
            return section;
        }
    }

    [Serializable]
    public class PPImage
    {
        internal PPImage(byte[] bytes)
        {
            ReplaceImage(bytes);
        }

        public byte[] BinaryData { get; private set; }
        public int Width { get; private set; }
        public int Height { get; private set; }

        /// <summary>
        /// Takes the new image's bytes and reads its size from them.
        /// </summary>
        public void ReplaceImage(byte[] bytes)
        {
            using (var image = Image.FromStream(new MemoryStream(bytes)))
            {
                Width = image.Width;
                Height = image.Height;
            }
            BinaryData = bytes;
        }
    }

    [Serializable]
    public class ImageCollection : List<PPImage>
    {
        public PPImage AddImage(byte[] bytes)
        {
            var image = new PPImage(bytes);
            Add(image);
            return image;
        }
    }

    public enum HyperlinkActionType { NoAction, Hyperlink, JumpSpecificSlide }

    [Serializable]
    public class Hyperlink
    {
        public HyperlinkActionType ActionType { get; set; }
        public ISlide TargetSlide { get; set; }
    }

    public class HyperlinkQueries
    {
        private readonly Presentation presentation;

        internal HyperlinkQueries(Presentation presentation)
        {
            this.presentation = presentation;
        }

        /// <summary>
        /// The shapes of all slides that hold a click hyperlink.
        /// </summary>
        public IEnumerable<Shape> GetAnyHyperlinks()
        {
            return presentation.Slides.SelectMany(slide => slide.Shapes).Cast<Shape>().Where(shape => shape.HyperlinkClick != null);
        }
    }

    [Serializable]
    public class CustomData
    {
        public TagCollection Tags { get; } = new TagCollection();
    }

    [Serializable]
    public class TagCollection
    {
        private readonly Dictionary<string, string> tags = new Dictionary<string, string>();

        public string this[string name]
        {
            get => tags.TryGetValue(name, out var value) ? value : null;
            set => tags[name] = value;
        }

        public void Remove(string name) => tags.Remove(name);
    }
}
