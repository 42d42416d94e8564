/*
 * Loads the job category list once, when the model is built. JobCategories is null when no rows
 * were found.
 */
using System.Collections.Generic;

namespace ValreVio.Interview.Form
{
    public class JobCategoryModel
    {
        public List<JobCategory> JobCategories { get; set; }

        public JobCategoryModel()
        {
            JobCategories category = new JobCategories();
            this.JobCategories = category.GetCategory();
        }
    }
}
