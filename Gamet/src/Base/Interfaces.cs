/*
 * Contracts for parsed parts that expose a location with its raw text, a time, or a body string.
 */
using Gamet.Entities;

namespace Gamet.Base
{
    public interface IHaveLocation
    {
        LocationModel Location { get; }
        string RawMessage { get; set; }
    }

    public interface IHaveTime
    {
        TimeModel Time { get; }
    }

    public interface IHaveOnlyBody
    {
        string Body { get; }
    }
}
