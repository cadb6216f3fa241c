/*
 * Stored parameter row: the shared model fields plus the owning application and creator ids.
 */
using GALREVAN.Dictionary.Models;
using System;

namespace GALREVAN.Dictionary.Entities
{
    public class SysParam : SysParamModel
    {
        public Guid ApplicationId { get; set; }
        public Guid CreatedBy { get; set; }
    }
}
