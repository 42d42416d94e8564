/*
 * Checks the job-category list that the question window's tree gets from JobCategoryModel. It also
 * checks that Util's URL index encryption is repeatable and differs per index. The category test
 * inserts its own three-level tree with a unique text suffix and finds rows by that suffix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using ValreVio.Interview.Form;
using Xunit;

namespace ValreVio.Tests
{
    public class InterviewTests
    {
        [Fact]
        public void JobCategoryTreeListsLiveRowsFromDepth16WithTheirParents()
        {
            TestDb.Use();
            string id = TestDb.NewId("jc");
            // a depth-1 code of our own, so parents are looked up among our rows only
            int depth1 = 100000 + new Random().Next(1000000000);
            SqlHelper db = SqlHelper.GetInstanceNewApp();
            // Null depths are sent as DBNull so the column stays empty, and each text gets the
            // test's id appended.
            int Insert(int d1, int? d2, int? d3, string text, string delyn = "N") =>
                db.ExecuteScalar("insert into iv_job_category (job_depth_1, job_depth_2, job_depth_3, job_depth_text, delyn) values (@d1, @d2, @d3, @text, @delyn); select last_insert_id()",
                    new[] { new MySqlParameter("d1", d1), new MySqlParameter("d2", (object)d2 ?? DBNull.Value), new MySqlParameter("d3", (object)d3 ?? DBNull.Value),
                            new MySqlParameter("text", text + id), new MySqlParameter("delyn", delyn) });
            int top = Insert(depth1, null, null, "대분류");
            int middle = Insert(depth1, 1, null, "중분류");
            int bottom = Insert(depth1, 1, 1, "소분류");
            Insert(depth1, 1, 2, "삭제", "Y");
            // A depth-1 code below 16 is left out of the list, as is a row with delyn 'Y'.
            Insert(15, null, null, "미만");

            // the list the question window's tree is given
            List<JobCategory> list = new JobCategoryModel().JobCategories;

            JobCategory Find(string text) => list.Single(c => c.name == text + id);
            // A top-level row has parent 0. Each lower row's parent is the id of the row one depth
            // up with the same codes.
            Assert.Equal((top, 0), (Find("대분류").id, Find("대분류").parentId));
            Assert.Equal((middle, top), (Find("중분류").id, Find("중분류").parentId));
            Assert.Equal((bottom, middle), (Find("소분류").id, Find("소분류").parentId));
            Assert.DoesNotContain(list, c => c.name == "삭제" + id || c.name == "미만" + id);
        }

        [Fact]
        public void UrlIndexIsEncryptedTheSameWayEachTimeAndDiffersPerIndex()
        {
            Util util = new Util();
            string url = util.GetEncryptionApplicantFinalIndex("4821");

            // The same input gives the same output on every call.
            Assert.Equal(url, util.GetEncryptionApplicantFinalIndex("4821"));
            Assert.NotEqual(url, util.GetEncryptionApplicantFinalIndex("4822"));
            Assert.NotEqual("4821", url);
        }
    }
}
