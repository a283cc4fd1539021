/*
 * Holds the DUEL connection settings: the user name, password and computer name that
 * OpenDuelSession passes to LoginUser, plus the display name "DUEL".
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;
using static System.Net.Mime.MediaTypeNames;

namespace BeldeNor.Duel
{
    public class DuelExportConfiguration : ExportConfigurationBase
    {
        public override string GetDisplayName()
        {
            return "DUEL";
        }

        public string DuelUsername { get; set; } = string.Empty;

        public string DuelPassword { get; set; } = string.Empty;

        public string ComputerName { get; set; } = string.Empty;
    }
}
