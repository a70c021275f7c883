// Stand-in for Aspose.Slides (paid licence, not to be had here): a table of the in-memory model.
namespace Aspose.Slides
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Serialization;

    public interface IRow
    {
        double MinimalHeight { get; set; }
        double Height { get; }
        IReadOnlyList<ICell> AsICellCollection { get; }
    }

    public interface ICell
    {
        ITextFrame TextFrame { get; }
        double Width { get; }
        double Height { get; }
        double OffsetX { get; }
        double OffsetY { get; }
    }

    [Serializable]
    public class Table : Shape
    {
        public RowCollection Rows { get; } = new RowCollection();

        /// <summary>
        /// A table is as high as its rows together.
        /// </summary>
        public override float Height => (float)Rows.Sum(row => row.Height);
    }

    [Serializable]
    public class Row : IRow
    {
        internal List<Cell> Cells { get; } = new List<Cell>();

        public double MinimalHeight { get; set; }

        /// <summary>
        /// No text is laid out here, so a row is as high as its minimal height.
        /// </summary>
        public double Height => MinimalHeight;

        public IReadOnlyList<ICell> AsICellCollection => Cells;
    }

    [Serializable]
    public class Cell : ICell
    {
        public ITextFrame TextFrame { get; } = new TextFrame();
        public double Width { get; set; }
        public double Height { get; internal set; }
        public double OffsetX { get; internal set; }
        public double OffsetY { get; internal set; }
    }

    [Serializable]
    public class RowCollection : IEnumerable<IRow>
    {
        private readonly List<Row> rows = new List<Row>();

        public int Count => rows.Count;

        public IRow this[int index] => rows[index];

        /// <summary>
        /// Appends a copy of the row and returns the rows added.
        /// </summary>
        public IRow[] AddClone(IRow templateRow, bool withAttachedRows)
        {
            var row = Presentation.Clone((Row)templateRow);
            rows.Add(row);
            Layout(default);
            return new IRow[] { row };
        }

        public void RemoveAt(int index, bool withAttachedRows)
        {
            rows.RemoveAt(index);
            Layout(default);
        }

        /// <summary>
        /// Places each cell after the cells left of it and the rows above it, on loading too.
        /// </summary>
        [OnDeserialized]
        private void Layout(StreamingContext context)
        {
            double offsetY = 0;
            foreach (var row in rows)
            {
                double offsetX = 0;
                foreach (var cell in row.Cells)
                {
                    cell.OffsetX = offsetX;
                    cell.OffsetY = offsetY;
                    cell.Height = row.Height;
                    offsetX += cell.Width;
                }
                offsetY += row.Height;
            }
        }

        public IEnumerator<IRow> GetEnumerator() => rows.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
