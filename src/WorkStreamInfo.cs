/*
 * One work stream's name, description and state image bytes, which the slide export places in a
 * grid cell.
 */
namespace Ixtevo.Objectif.Components.DocumentComposerComponent.ZennoMex
{
    public class WorkStreamInfo
    {
        public string Name { get; set; }
        public string Description { get; set; }
        public byte[] CurrentStateIcon { get; set; }
        public string CurrentStateName { get; set; }

    }
}
