/*
 * Checks that the licence refusal reaches callers. Each of three entry points, namely the
 * SlidePresentation constructor, bookmark collection and workstream export, must throw
 * TypeInitializationException whose inner message contains "refused".
 */
namespace Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Xunit;

    public class LicenceTests
    {
        /// <summary>
        /// No licence can be had here, so every public call stops at the licence check.
        /// </summary>
        [Fact]
        public void EveryCallIsRefusedAtTheLicence()
        {
            var calls = new Action[]
            {
                () => new SlidePresentation(new MemoryStream()),
                () => SlideGenerationService.GetBookmarksFromPresentation(null, new List<string>()),
                () => SlidesService.ExportWorkstreams("template.pptx", "output.pptx", "Title", new List<WorkStreamInfo>()),
            };

            foreach (var call in calls)
            {
                // Assert.Throws accepts only this exact type, not a subclass, so the refusal must
                // arrive wrapped in TypeInitializationException itself.
                var exception = Assert.Throws<TypeInitializationException>(call);
                Assert.Contains("refused", exception.InnerException.Message);
            }
        }
    }
}
