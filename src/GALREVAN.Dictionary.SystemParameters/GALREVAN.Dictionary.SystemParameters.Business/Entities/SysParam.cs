using System;

namespace GALREVAN.Dictionary.Entities
{
    public class SysParam
    {
        public Guid Id { get; set; }
        public Guid ApplicationId { get; set; }
        public Guid? CategoryId { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
        public Guid CreatedBy { get; set; }
    }
}
