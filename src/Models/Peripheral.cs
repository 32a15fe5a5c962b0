using System.Linq;
using static Sellera.Helpers.Constants;

namespace Sellera.Models
{
    /// <summary>
    /// Peripheral (exapnsion module) holder for UI rendering.
    /// </summary>
    public class Peripheral
    {
        /// <summary>
        /// Default constructor.
        /// </summary>
        /// <param name="id">ID of the peripheral.</param>
        /// <param name="inputs">Digital input count.</param>
        /// <param name="outputs">Output count.</param>
        /// <param name="analogs">Analog input count.</param>
        public Peripheral(int id, int inputs, int outputs, int analogs)
        {
            Id = id;
            // The arrays start with null entries, one per input, output or analog channel.
            Inputs = new string[inputs];
            Outputs = new string[outputs];
            Analogs = new string[analogs];
        }



        /// <summary>
        /// The details.
        /// </summary>
        public string[] Analogs { get; }

        /// <summary>
        /// The index number.
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// The details.
        /// </summary>
        public string[] Inputs { get; }

        /// <summary>
        /// The details.
        /// </summary>
        public string[] Outputs { get; }



        /// <summary>
        /// Produces a command call to update all filled fields.
        /// </summary>
        public string GetAnalogCommand()
        {
            // Joins the entries with spaces after the command name; two analogs "1" and "3" give
            // "GETANALOG 1 3", and null entries add bare spaces.
            return Analogs.Aggregate(Commands.GetAnalogInputBase,
                (current, analog) => current + " " + analog);
        }

        /// <summary>
        /// Produces a command call to update all filled fields.
        /// </summary>
        public string GetInputCommand()
        {
            return Inputs.Aggregate(Commands.GetInputBase,
                (current, input) => current + " " + input);
        }

        /// <summary>
        /// Produces a command call to update all filled fields.
        /// </summary>
        public string GetOutputCommand()
        {
            return Outputs.Aggregate(Commands.GetOutputBase,
                (current, output) => current + " " + output);
        }
    }
}
