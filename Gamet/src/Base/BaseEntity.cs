/*
 * Declares an empty base class with no members or behaviour of its own.
 */
using Gamet.Entities;

namespace Gamet.Base
{
    public class BaseEntity
    {
    }
}
