/*
 * Extension on a nullable Guid that is true when it has no value or holds Guid.Empty.
 */
using System;

namespace DORBERIA.ZALVITRA.Contracts.DataObjects.BaseObject
{
    public static  class Guid2
    {
        public static bool IsNullOrEmpty(this Guid? id)
        {
            return (id == null || id.Value==Guid.Empty );
        }

    }
}
