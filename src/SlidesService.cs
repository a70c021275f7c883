/*
 * Builds a PowerPoint deck from a template. It writes the title and current date on the first
 * slide, then gives each work stream a name box, a description and a colored round icon, laid out
 * in a grid of five rows and three columns, fifteen per slide, on slides made from one named
 * layout. Each icon's fill is the most frequent opaque pixel color of the stream's state image.
 * The Aspose license loads in the static constructor, before any export runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Aspose.Slides;
using Aspose.Slides.Export;
using Ixtevo.Objectif.Components.DocumentComposerComponent.DocumentComposer.Report;
using Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex.Bookmarks;
using System.Drawing;
using Shape = Aspose.Slides.Shape;

namespace Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex
{
    public static class SlidesService
    {
        /// <summary>
        /// Runs once before the first use of the class, so the license is in place before any
        /// Presentation is opened.
        /// </summary>
        static SlidesService()
        {
            LicenseLoader.EnsureLicenseIsLoaded();
        }

        public static void ExportWorkstreams(string templateFile, string outputFile, string title, List<WorkStreamInfo> workStreams)
        {
            using (Presentation presentation = new Presentation(templateFile))
            {
                // Set title and date
                var titleSlide = presentation.Slides[0];
                foreach (IShape shape in titleSlide.Shapes)
                {
                    // Only shapes named Title or CreationDate change, and both are cast to
                    // IAutoShape, so in the template they must be text-bearing auto shapes.
                    Shape tShape = (Shape)shape;
                    if (tShape.Name == "Title")
                    {
                        ((IAutoShape)tShape).TextFrame.Text = title;
                    }
                    else if (tShape.Name == "CreationDate")
                    {
                        ((IAutoShape)tShape).TextFrame.Text = DateTime.Now.ToString("d");
                    }
                }

                // Find master
                var master = presentation.Masters.FirstOrDefault(m => m.Name == "Evlavio Bleu");
                // Master and layout are looked up by exact name and throw before any slide is
                // added, so a template lacking either produces no output file.
                if (master == null)
                {
                    throw new Exception("Master not found");
                }

                var slideSample = master.LayoutSlides.FirstOrDefault(s => s.Name == "WorkStreams");
                if (slideSample == null)
                {
                    throw new Exception("Layout slide not found");
                }

                // Shapes
                ISlide slide = null;
                IShape shapeBox = null;
                IShape descrShape = null;
                IShape iconShape = null;
                // i is the grid column and j the row on the current slide; the position fields
                // hold the layout's original spots that every cell on that slide is offset from.
                int i = 0, j = 0;
                float firstBoxX = 0, firstBoxY = 0, iconX = 0, iconY = 0, descrX = 0, descrY = 0;

                // Position
                var marginY = 76.53548f;
                // Vertical and horizontal distance, in points, between neighbouring grid cells.
                var marginX = 283.46472f;

                for (int x = 0; x < workStreams.Count; x++)
                {
                    var ws = workStreams[x];

                    // New slide each 15 items
                    if (x % 15 == 0)
                    {
                        // Appended at the end, so work-stream slides follow the template's own
                        // slides in order; an empty list adds none and saves only the filled title
                        // slide.
                        slide = presentation.Slides.InsertEmptySlide(presentation.Slides.Count, slideSample);

                        var titleShape = slide.Shapes.FirstOrDefault(s => s.Name == "Title");
                        if (titleShape != null)
                        {
                            ((IAutoShape)titleShape).TextFrame.Text = title;
                        }

                        // Add section on first slide
                        if (x == 0)
                        {
                            // Done only for the first work-stream slide, so the section begins
                            // there.
                            presentation.Sections.AddSection("STATUSBERICHTE", slide);
                        }

                        // The layout must hold shapes with these three names, because their
                        // positions are read right after and a missing one leaves null here.
                        shapeBox = slide.Shapes.FirstOrDefault(s => s.Name == "WorkStreamName");
                        descrShape = slide.Shapes.FirstOrDefault(s => s.Name == "WorkStreamDescription");
                        iconShape = slide.Shapes.FirstOrDefault(s => s.Name == "WorkStreamIcon");

                        firstBoxX = shapeBox.X;
                        firstBoxY = shapeBox.Y;

                        iconX = iconShape.X;
                        iconY = iconShape.Y;

                        descrX = descrShape.X;
                        descrY = descrShape.Y;


                        i = 0;
                        j = 0;
                    }
                    else
                    {
                        // Clone shapes from previous box
                        shapeBox = slide.Shapes.AddClone(shapeBox);

                        descrShape = slide.Shapes.AddClone(descrShape);
                        iconShape = slide.Shapes.AddClone(iconShape);

                        // Increment column/row depending on index
                        if (x % 5 == 0)
                        {
                            // Next column
                            i++;
                            j = 0;
                        }
                        else
                        {
                            // Next row
                            j++;
                        }

                    }

                    // All three shapes move by the same offset; column 1, row 2 puts the box at
                    // firstBoxX + 283.46 and firstBoxY + 153.07.
                    shapeBox.X = firstBoxX + marginX * i;
                    shapeBox.Y = firstBoxY + marginY * j;

                    iconShape.X = iconX + marginX * i;
                    iconShape.Y = iconY + marginY * j;

                    descrShape.X = descrX + marginX * i;
                    descrShape.Y = descrY + marginY * j;

                    ((IAutoShape)shapeBox).TextFrame.Text = ws.Name ?? "";
                    ((IAutoShape)descrShape).TextFrame.Text = ws.Description ?? " ";

                    // Set current state icon dominant color

                    var iconAutoShape = (IAutoShape)iconShape;
                    // The icon shows no text and is reshaped into a solid ellipse, so its color
                    // alone marks the state.
                    iconAutoShape.TextFrame.Text = " ";
                    iconAutoShape.ShapeType = ShapeType.Ellipse;

                    iconShape.FillFormat.FillType = FillType.Solid;

                    // Without a state image the fill falls back to light gray.
                    if (ws.CurrentStateIcon != null)
                        iconShape.FillFormat.SolidFillColor.Color = GetDominantColor(ws.CurrentStateIcon);
                    else
                        iconShape.FillFormat.SolidFillColor.Color = Color.LightGray;

                    iconShape.ThreeDFormat.Depth = 4;
                    iconShape.ThreeDFormat.BevelTop.BevelType = BevelPresetType.ArtDeco;
                    iconShape.ThreeDFormat.BevelTop.Height = 6;
                    iconShape.ThreeDFormat.BevelTop.Width = 9;
                    iconShape.ThreeDFormat.Camera.CameraType = CameraPresetType.OrthographicFront;
                    iconShape.ThreeDFormat.LightRig.LightType = LightRigPresetType.ThreePt;
                    iconShape.ThreeDFormat.LightRig.Direction = LightingDirection.Bottom;
                }

                // Written as PPTX whatever extension outputFile has.
                presentation.Save(outputFile, SaveFormat.Pptx);
            }
        }

        /// <summary>
        /// Counts each opaque pixel's exact ARGB color and returns the most frequent one. Fully
        /// transparent pixels are skipped, and because OrderByDescending is stable, ties go to the
        /// color seen first when scanning column by column. An image with no opaque pixels gives
        /// the default Color, and null gives white.
        /// </summary>
        private static Color GetDominantColor(byte[] imageBytes)
        {
            if (imageBytes == null)
                return Color.White;

            Bitmap image = GetImageFromBytes(imageBytes);

            Dictionary<Color, int> colorCodes = new Dictionary<Color, int>();

            //loop through the columns and rows
            for (int x = 0; x < image.Width; x++)
            {
                for (int y = 0; y < image.Height; y++)
                {
                    //get the pixel color at coordinate (x,y)
                    Color pixelColor = image.GetPixel(x, y);

                    // Skip transparent pixels
                    if (pixelColor.A == 0)
                        continue;

                    //check if the same color exists
                    if (colorCodes.ContainsKey(pixelColor))
                    {
                        colorCodes[pixelColor]++;
                    }
                    else
                    {
                        colorCodes.Add(pixelColor, 1);
                    }
                }
            }
            image.Dispose();

            return colorCodes.OrderByDescending(pair => pair.Value).FirstOrDefault().Key;
        }


        // convert the bytes array to an Image object
        private static Bitmap GetImageFromBytes(byte[] imageBytes)
        {
            // Bitmap needs its stream open for its whole life, so the stream is left open.
            MemoryStream ms = new MemoryStream(imageBytes);
            // Bytes that are not a readable image make the Bitmap constructor throw.
            return new Bitmap(ms);
        }

    }
}
