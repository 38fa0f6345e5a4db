/*
 * Maps a list of TToMap to a list of TToReturn; note that the return type comes first.
 */
using System.Collections.Generic;

namespace LantaVo.Portable.Legacy
{
    public interface IListMapper<TToReturn, TToMap>
    {
        IList<TToReturn> Map(IList<TToMap> listToMap);
    }
}
