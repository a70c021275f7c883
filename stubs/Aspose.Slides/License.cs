// Stand-in for Aspose.Slides (paid licence, not to be had here): the licence check.
namespace Aspose.Slides
{
    using System;

    public class License
    {
        /// <summary>
        /// No licence key can be had or checked here, so every licence is refused.
        /// </summary>
        public void SetLicense(string licenseName)
        {
            throw new InvalidOperationException("The licence '" + licenseName + "' was refused: no licence can be checked by this stand-in.");
        }
    }
}
