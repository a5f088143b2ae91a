/*
 * Carries the result of scanning one file for data discovery. A base type holds only the full
 * path, and a derived record adds the top-level name, the last-modified time, classification
 * detail, optional category ids and a content hit count. Both types set every property through
 * their constructors.
 */
using Quarevio.Customer.Endpoint.Core.Models.ClassificationDetail;
using System;
using System.Collections.Generic;

namespace Quarevio.Customer.Endpoint.Core.Models.DataDiscovery
{
    public class DataDiscoveryFileModel
    {
        public string FullFilePath { get; set; } = null!;

        public DataDiscoveryFileModel(string fullFilePath)
        {
            FullFilePath = fullFilePath;
        }
    }

    public class DataDiscoveryLogModel : DataDiscoveryFileModel
    {
        public string TopFileName { get; set; }
        public DateTime LastModifiedDate { get; set; }
        public ClassificationDetailModel ClassificationDetail { get; set; }
        public List<Guid>? CategorySids { get; set; }
        public long ContentHitCount { get; set; }

        /// <summary>
        /// The path goes to the base constructor first, and the remaining values are assigned
        /// afterwards; categorySids may be null.
        /// </summary>
        public DataDiscoveryLogModel(string fullFilePath, string topFileName, DateTime lastModifiedDate, ClassificationDetailModel classificationDetail, List<Guid>? categorySids, long contentHitCount) : base(fullFilePath)
        {
            TopFileName = topFileName;
            LastModifiedDate = lastModifiedDate;
            ClassificationDetail = classificationDetail;
            CategorySids = categorySids;
            ContentHitCount = contentHitCount;
        }
    }
}
