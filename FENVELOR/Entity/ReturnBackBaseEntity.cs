/*
 * Base result shape, a success flag and a message, inherited by AzureFileOperEntity.
 */
using System;

namespace FENVELOR.Entity
{
    public class ReturnBackBaseEntity
    {
        public Boolean IsSuccess { set; get; }
        public String Message { set; get; }
    }
}
