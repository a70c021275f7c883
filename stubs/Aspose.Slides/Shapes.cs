// Stand-in for Aspose.Slides (paid licence, not to be had here): the shapes of the in-memory model.
namespace Aspose.Slides
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;

    public enum ShapeType { Rectangle, Ellipse }

    public enum FillType { NoFill, Solid }

    public enum BevelPresetType { NotDefined, ArtDeco }

    public enum CameraPresetType { NotDefined, OrthographicFront }

    public enum LightRigPresetType { NotDefined, ThreePt }

    public enum LightingDirection { NotDefined, Bottom }

    public interface IShape
    {
        string Name { get; set; }
        float X { get; set; }
        float Y { get; set; }
        float Width { get; set; }
        float Height { get; set; }
        FillFormat FillFormat { get; }
        ThreeDFormat ThreeDFormat { get; }
        CustomData CustomData { get; }
    }

    public interface IAutoShape : IShape
    {
        ITextFrame TextFrame { get; }
        ShapeType ShapeType { get; set; }
    }

    public interface IPictureFrame : IShape
    {
    }

    [Serializable]
    public abstract class Shape : IShape
    {
        public string Name { get; set; }
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public virtual float Height { get; set; }
        public FillFormat FillFormat { get; } = new FillFormat();
        public ThreeDFormat ThreeDFormat { get; } = new ThreeDFormat();
        public CustomData CustomData { get; } = new CustomData();
        public Hyperlink HyperlinkClick { get; set; }

        [field: NonSerialized]
        internal Slide Slide { get; set; }

        public Presentation Presentation => Slide?.Presentation;
    }

    [Serializable]
    public class AutoShape : Shape, IAutoShape
    {
        public ITextFrame TextFrame { get; } = new TextFrame();
        public ShapeType ShapeType { get; set; }
    }

    [Serializable]
    public class PictureFrame : Shape, IPictureFrame
    {
        public PictureFrameLock ShapeLock { get; } = new PictureFrameLock();
        public PictureFillFormat PictureFormat { get; } = new PictureFillFormat();
    }

    [Serializable]
    public class PictureFrameLock
    {
        public bool AspectRatioLocked { get; set; }
    }

    [Serializable]
    public class PictureFillFormat
    {
        public SlidesPicture Picture { get; } = new SlidesPicture();
    }

    [Serializable]
    public class SlidesPicture
    {
        public PPImage Image { get; set; }
    }

    [Serializable]
    public class FillFormat
    {
        public FillType FillType { get; set; }
        public ColorFormat SolidFillColor { get; } = new ColorFormat();
    }

    [Serializable]
    public class ColorFormat
    {
        public Color Color { get; set; }
    }

    [Serializable]
    public class ThreeDFormat
    {
        public double Depth { get; set; }
        public ShapeBevel BevelTop { get; } = new ShapeBevel();
        public Camera Camera { get; } = new Camera();
        public LightRig LightRig { get; } = new LightRig();
    }

    [Serializable]
    public class ShapeBevel
    {
        public BevelPresetType BevelType { get; set; }
        public double Height { get; set; }
        public double Width { get; set; }
    }

    [Serializable]
    public class Camera
    {
        public CameraPresetType CameraType { get; set; }
    }

    [Serializable]
    public class LightRig
    {
        public LightRigPresetType LightType { get; set; }
        public LightingDirection Direction { get; set; }
    }

    [Serializable]
    public class ShapeCollection : IEnumerable<IShape>
    {
        private readonly List<Shape> shapes = new List<Shape>();

        [NonSerialized]
        private Slide owner;

        public void Clear() => shapes.Clear();

        public void Remove(IShape shape) => shapes.Remove((Shape)shape);

        public IShape AddClone(IShape sourceShape) => AddClone(sourceShape, sourceShape.X, sourceShape.Y);

        public IShape AddClone(IShape sourceShape, float x, float y)
        {
            var shape = Presentation.Clone((Shape)sourceShape);
            shape.X = x;
            shape.Y = y;
            return Add(shape);
        }

        /// <summary>
        /// The shapeType argument is ignored in this stub and the frame stores no shape type.
        /// Aspose.Slides gives the new frame that shape's geometry.
        /// </summary>
        public IPictureFrame AddPictureFrame(ShapeType shapeType, float x, float y, float width, float height, PPImage image)
        {
            var pictureFrame = new PictureFrame { X = x, Y = y, Width = width, Height = height };
            pictureFrame.PictureFormat.Picture.Image = image;
            return Add(pictureFrame);
        }

        internal void Attach(Slide slide)
        {
            owner = slide;
            shapes.ForEach(shape => shape.Slide = slide);
        }

        private T Add<T>(T shape) where T : Shape
        {
            shape.Slide = owner;
            shapes.Add(shape);
            return shape;
        }

        public IEnumerator<IShape> GetEnumerator() => shapes.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
