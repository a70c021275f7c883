/*
 * Applies the Aspose license file to Aspose.Slides by creating a License and setting it from a
 * named file.
 */
namespace Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex
{
    using Aspose.Slides;

    internal static class LicenseLoader
    {
        private static License License { get; set; }

        internal static void EnsureLicenseIsLoaded()
        {
            License = new License();
            License.SetLicense("Aspose.Total.lic");
        }
    }
}
