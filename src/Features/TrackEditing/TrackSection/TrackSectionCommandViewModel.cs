using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ArgTrack.Infrastructure;

namespace ArgTrack.Features.TrackEditing.TrackSection
{
    public class TrackSectionCommandViewModel : BaseViewModel
    {
        private byte _command;
        public byte Command
        {
            get => _command;
            set => SetProperty(ref _command, value, () => Command);
        }

        public string Description => $"0x{Command:X2}: {TrackSectionCommandDescriptions.GetCommandDescription(Command)}";

        public ObservableCollection<TrackSectionCommandArgumentViewModel> Arguments { get; } = new ObservableCollection<TrackSectionCommandArgumentViewModel>();

        /// <summary>
        /// Replaces the arguments with as many zero values as a new command of this code carries.
        /// </summary>
        public void PopulateArguments()
        {
            Arguments.Clear();
            foreach (short value in ArgData.Entities.TrackSectionCommand.Create(Command).Arguments)
                Arguments.Add(new TrackSectionCommandArgumentViewModel { Value = value });
        }
    }

    public class TrackSectionCommandArgumentViewModel : BaseViewModel
    {
        private short _value;
        public short Value
        {
            get => _value;
            set => SetProperty(ref _value, value, () => Value);
        }
    }

    /// <summary>
    /// What the program knows of each section command code; any other code shows as its number.
    /// </summary>
    public static class TrackSectionCommandDescriptions
    {
        private static readonly Dictionary<byte, string> Descriptions = new Dictionary<byte, string>
        {
            { 0x85, "Track width change (second argument: length of the change, third argument: target width)" },
            { 0x86, "Pit lane start" },
        };

        public static string GetCommandDescription(byte command)
        {
            return Descriptions.TryGetValue(command, out var description) ? description : command.ToString();
        }

        /// <summary>
        /// The codes a track keeps: conversion drops 0x80 and every code above 0xAC.
        /// </summary>
        public static Dictionary<byte, string> AvailableCommands { get; } =
            Enumerable.Range(0x81, 0xAC - 0x80).ToDictionary(c => (byte)c, c => $"0x{c:X2}: {GetCommandDescription((byte)c)}");
    }
}
