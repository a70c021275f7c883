/*
 * Wraps an Aspose.Slides presentation read from a stream and saves it in a format chosen by file
 * extension, after the license has been applied.
 */
namespace Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex
{
    using System.IO;
    using Aspose.Slides;
    using Aspose.Slides.Export;

    public class SlidePresentation
    {
        #region Properties

        internal Presentation AsposePresentation { get; private set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Runs once, before the first instance is built, so the license is set before any
        /// Presentation opens.
        /// </summary>
        static SlidePresentation()
        {
            LicenseLoader.EnsureLicenseIsLoaded();
        }

        public SlidePresentation(Stream fileStream)
        {
            AsposePresentation = new Presentation(fileStream);
        }

        #endregion

        #region Methods

        public void Save(Stream outputStream, string fileExtension)
        {
            // Case is ignored, so ".PPT" gives Ppt; anything else, including pptx, stays Pptx.
            var saveFormat = SaveFormat.Pptx;

            if (fileExtension.ToLowerInvariant().EndsWith("pptm"))
            {
                saveFormat = SaveFormat.Pptm;
            }
            else if (fileExtension.ToLowerInvariant().EndsWith("ppt"))
            {
                saveFormat = SaveFormat.Ppt;
            }

            AsposePresentation.Save(outputStream, saveFormat);
        }

        #endregion
    }
}
