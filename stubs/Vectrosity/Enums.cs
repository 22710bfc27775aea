// Stand-in for Vectrosity (vector line drawing asset): the enums its lines use (LineType, Joins, EndCap).
namespace Vectrosity
{
    public enum LineType { Continuous, Discrete, Points }
    public enum Joins { Fill, Weld, None }
    public enum EndCap { Front, Both, Mirror, Back, None }
}
