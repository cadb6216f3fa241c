/*
 * CategoryId holds the Id of another parameter acting as its category; rows with null belong to
 * none.
 */
using System;

namespace GALREVAN.Dictionary.Models
{
    public class SysParamModel
    {
        public Guid Id { get; set; }
        public Guid? CategoryId { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
