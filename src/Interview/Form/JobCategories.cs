/*
 * Reads the job categories from iv_job_category and turns the flat rows into a list where each
 * entry records its parent's id. A row's level follows from which of its three depth columns are
 * nonzero, and the parent is looked up in the same table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace ValreVio.Interview.Form
{
    /// <summary>
    /// 카테고리는 id를 idx로 부여하며 1/2/3/기타 구분없이 동일합니다.
    /// </summary>
    public class JobCategory
    {
        public int id { get; set; }
        public int parentId { get; set; }
        public string name { get; set; }

        public JobCategory(int id, int parentId, string name)
        {
            this.id = id;
            this.parentId = parentId;
            this.name = name;
        }
    }
    public class JobCategories
    {
        public List<JobCategory> GetCategory()
        {
            // Only rows with first depth 16 or more and not marked deleted are read. A NULL second
            // or third depth becomes 0, so a zero depth marks a higher level.
            SqlHelper helper = SqlHelper.GetInstanceNewApp(true);
            string query = "select idx, job_depth_1, IFNULL(job_depth_2,0) as job_depth_2, IFNULL(job_depth_3,0) as job_depth_3, job_depth_text from iv_job_category where job_depth_1 >= 16 and  delyn ='N'";
           
            DataTable categoryTable = helper.ExecuteDataTable(query);
            // Returns null, not an empty list, when nothing is found.
            if (categoryTable == null || categoryTable.Rows.Count == 0) return null;
            List<JobCategory> jobCategories = new List<JobCategory>();
            int parentCategoryId = 0;
            int category1 = 0;
            int category2 = 0;
            int category3 = 0;
            string categoryName = "";
            for (int idx = 0; idx < categoryTable.Rows.Count; idx++)
            {
                categoryName = categoryTable.Rows[idx]["job_depth_text"].ToString();
                int serverId = Convert.ToInt32(categoryTable.Rows[idx]["idx"]);
                category1 = Convert.ToInt32(categoryTable.Rows[idx]["job_depth_1"]);
                category2 = Convert.ToInt32(categoryTable.Rows[idx]["job_depth_2"]);
                category3 = Convert.ToInt32(categoryTable.Rows[idx]["job_depth_3"]);
               
                JobCategory category = null;
                if (category1 > 0 && category2 == 0 && category3 == 0) //대분류
                {
                    parentCategoryId = 0;
                    if(categoryName == "공통질문")
                    {
                        categoryName += " (소프트스킬)";
                    }
                }
                else if (category1 > 0 && category2 > 0 && category3 == 0) //중분류
                {
                    // For example, a row (16,2,0) gets the idx of row (16,0,0). If no such row
                    // exists, indexing the empty Select result with [0] throws.
                    parentCategoryId = Convert.ToInt32(categoryTable.Select("job_depth_2 = '0' AND job_depth_3 = '0' and job_depth_1 = " + category1.ToString())[0]["idx"]);
                }
                else if (category1 > 0 && category2 > 0 && category3 > 0) //소분류
                {
                    // A row (16,2,5) gets the idx of row (16,2,0).
                    parentCategoryId = Convert.ToInt32(categoryTable.Select("job_depth_2 = '" + category2 + "' and job_depth_3 = '0' and job_depth_1 = " + category1.ToString())[0]["idx"]);
                 }                

                // A row that fits none of the three patterns keeps the parent id left over from
                // the row before it.
                category = new JobCategory(serverId, parentCategoryId, categoryName);

                // Every other row keeps the order the query returned; only this row is moved to
                // the front.
                if (serverId == 466)// jd질문에 있는 공통질문(소프트스킬)만 맨 위로 끌어올림
                    jobCategories.Insert(0, category);
                else
                    jobCategories.Add(category);
            }
            return jobCategories;
        }
    }
}
