/*
 * Copies the ten car setup values (both wings, brake balance, six gear ratios and the tyre
 * compound) from one object onto an existing view model. Nothing is returned, and the target
 * instance keeps its identity, so anything already bound to it sees the new values.
 */
using ArgData.Entities;

namespace ArgTrack.Features.TrackEditing.CarSetup
{
    public static class CarSetupMapper
    {
        /// <summary>
        /// Fills a view model from the stored setup entity; values are assigned directly, with no
        /// conversion or range check.
        /// </summary>
        public static void MapCarSetupToViewModel(Setup sourceData, SetupViewModel targetViewModel)
        {
            targetViewModel.FrontWing = sourceData.FrontWing;
            targetViewModel.RearWing = sourceData.RearWing;
            targetViewModel.BrakeBalance = sourceData.BrakeBalance;
            targetViewModel.GearRatio1 = sourceData.GearRatio1;
            targetViewModel.GearRatio2 = sourceData.GearRatio2;
            targetViewModel.GearRatio3 = sourceData.GearRatio3;
            targetViewModel.GearRatio4 = sourceData.GearRatio4;
            targetViewModel.GearRatio5 = sourceData.GearRatio5;
            targetViewModel.GearRatio6 = sourceData.GearRatio6;
            targetViewModel.TyreCompound = sourceData.TyreCompound;
        }

        /// <summary>
        /// Copies the same ten fields between two view models, overwriting the target's values.
        /// </summary>
        public static void MapCarSetupViewModel(SetupViewModel source, SetupViewModel target)
        {
            target.FrontWing = source.FrontWing;
            target.RearWing = source.RearWing;
            target.BrakeBalance = source.BrakeBalance;
            target.GearRatio1 = source.GearRatio1;
            target.GearRatio2 = source.GearRatio2;
            target.GearRatio3 = source.GearRatio3;
            target.GearRatio4 = source.GearRatio4;
            target.GearRatio5 = source.GearRatio5;
            target.GearRatio6 = source.GearRatio6;
            target.TyreCompound = source.TyreCompound;
        }
    }
}
