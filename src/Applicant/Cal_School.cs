/*
 * Ranks applicants by school data in two ways: by grade point average looked up in report_grade,
 * and by degree kind plus school position looked up in report_school. Both analyses write order,
 * score and hasInfo on the shared SchoolInfo objects, so running one overwrites the fields the
 * other set. Each turns a dense rank into score = count - (rank - 1), with 0 for entries without
 * hasInfo. GetValues reads one column as trimmed strings, and lists from different columns of one
 * table are paired by index.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;


namespace ValreVio.Applicant
{
    internal class Cal_School
    {
        private List<Applicant> _list;
        public Cal_School(List<Applicant> list) {
            _list = list;
        }


        //성적 분석 구현
        public List<Applicant> AnalysisSchoolGrade() {
            // Columns a1, a2 and a3 of report_grade list grade values for the 4.0, 4.3 and 4.5
            // scales, and a4 holds the points for the same row.
            double gradescore;
            double totalscore;

            //계산을 위한 schoolInfo list 생성
            
            List<SchoolInfo> list = _list.Select(ap => ap.schoolInfo).Where(ap => ap != null).ToList();

            var grade40 = GetValues("a1", "report_grade");
            var grade43 = GetValues("a2", "report_grade");
            var grade45 = GetValues("a3", "report_grade");
            var result = GetValues("a4", "report_grade");

            //계산
            foreach (var temp in list) {
                gradescore = temp.grade;
                totalscore = temp.totalScore;

                //값 없을 경우
                if (gradescore == 0 ||totalscore == 0) {
                    // A zero grade or zero scale means no data; such entries still take part in
                    // the ranking but end with score 0.
                    temp.hasInfo = false;
                }
                else {
                    
                    temp.hasInfo = true;
                    int foundIndex = -1;
                    // 학점 기준에 따른 계산
                    if (totalscore == 4.0) {
                        // The grade is matched as text, so grade.ToString() under the current
                        // culture must equal a table cell exactly; for example, scale 4.5 and
                        // grade 3.8 look up "3.8" in column a3, and if that is row k the score is
                        // a4[k].
                        foundIndex = grade40.IndexOf(gradescore.ToString());
                    }
                    else if (totalscore == 4.3) {
                        foundIndex = grade43.IndexOf(gradescore.ToString());
                    }
                    else if (totalscore == 4.5) {
                        foundIndex = grade45.IndexOf(gradescore.ToString());
                    }

                    // A scale other than 4.0, 4.3 or 4.5, or a grade not in the column, leaves
                    // foundIndex at -1 and gives score 0 with hasInfo false.
                    if (foundIndex >= 0 && foundIndex < result.Count) {
                        temp.score = Convert.ToDouble(result[foundIndex]);
                        temp.hasInfo = true;
                    }
                    else {
                        temp.score = 0;
                        temp.hasInfo = false;
                    }
                }
            }

            //학점 DB 정보에 따라 score 기준 내림차순 정렬
            list = list.OrderByDescending(r => r.score).ToList();
            // Equal table scores share a rank with no gaps; scores 9, 9, 7 give ranks 1, 1, 2 and,
            // with three entries, final scores 3, 3, 2.
            var temporder = 1;
            double presentScore = 0, compareScore=0;
            // 순차적으로 order 순서를 부여함
            for (var i1 = 0; i1 < list.Count; i1++) {
                compareScore = list[i1].score;
                if (i1 != 0)
                    if (presentScore != compareScore) {
                        temporder++;
                    }
                presentScore = list[i1].score;
                list[i1].order = temporder;
            }
            var max = list.Count;
            list.Count(g => !g.hasInfo);
            //학점 정보가 있을 경우, order을 거꾸로 해서 score로 덮어씀
            foreach (var temp in list) {
                if (temp.hasInfo) {
                    temp.score = max - (temp.order - 1);
                }
                else {
                    temp.score = 0;
                }
            }

            //score 기준 내림차순으로 List가 출력됨
            return _list.Where(r => r.schoolInfo != null).OrderByDescending(r => r.schoolInfo.score).ToList();
        }

        /// <summary>
        /// Kind is 1 for names containing "박사" and "대학원", 2 for "석사" and "대학원", 3 for other names
        /// containing "대학", and 4 for a missing name; within a kind, the order is the school's row
        /// position in report_school, using column a3 for Latin-letter names and a2 for Korean
        /// names.
        /// </summary>
        public List<Applicant> AnalysisSchool() {//학위에 따른 분석!
            List<SchoolInfo> list = _list.Select(ap => ap.schoolInfo).Where(ap => ap != null).ToList();

            var local = GetValues("a2", "report_school");
            var world = GetValues("a3", "report_school");
            string school;
            foreach (var temp in list) {
                if(temp != null) {
                    // Kind 4 entries get order local.Count + 1, and because kind is sorted first
                    // they always come after kinds 1 to 3.
                    if (string.IsNullOrEmpty(temp.name) || !temp.name.Contains("대학")) {
                        //이름 누락 -> 리스트의 제일 마지막에 위치해야함. 
                        temp.order = local.Count+1;
                        temp.hasInfo = false;
                        temp.kind = 4;

                    }
                    else {
                        temp.hasInfo = true;
                        school = temp.name;
                        if (school.Contains("박사")&&school.Contains("대학원")) {
                            temp.kind = 1;
                        }
                        else if(school.Contains("석사") && school.Contains("대학원")) {
                            temp.kind = 2;
                        }
                        else {
                            temp.kind = 3;
                        }

                        // Everything from the first '(' onward is dropped.
                        if (school.Contains("(")) {
                            // '('을 기준으로 문자열을 나누고, 첫 번째 부분(학교이름만)만 추출
                            school = school.Split('(')[0];
                        }

                        string engSchool;
                      

                        
                        //입력된 학교 이름이 영어일 경우 바로 찾음

                        engSchool = school;
                        // Removing "대학교", "대학" and spaces turns "Foo University" into
                        // "FooUniversity"; only names made entirely of letters, digits and hyphens
                        // go to the world lookup.
                        engSchool = school.Replace("대학교", "").Replace("대학", "").Replace(" ", "");//종별 제거, 띄어쓰기 제거
                        if (Regex.IsMatch(engSchool, @"^[A-Za-z0-9-]+$")) {//학교 이름이 전부 영어일 경우만 통과시킴
                            //영어 매칭
                            if (world.Contains(engSchool)) {
                                //영문이 parse되면 데이터 베이스에서 우선순위를 찾아 해당 우선순위 데이터를 해당 지원자에게 부여
                                int r = world.FindIndex(x => x == engSchool);
                                if (r > -1) {//r이 BD에 있을 경우
                                    // Order is the 1-based row position in the table, so earlier
                                    // rows rank higher.
                                    temp.order = r+1;
                                }
                                else {
                                    //DB에 없을 경우에는 마지막 order을 부여함
                                    temp.order = world.Count+1;
                                    temp.hasInfo = false;


                                    if (temp.status == "석사" || temp.status == "박사") {
                                        temp.hasInfo = true;
                                    }
                                    else {
                                        temp.hasInfo = false;
                                    }


                                }
                            }
                            else {
                                //BD에 학교가 없을 경우
                                temp.order = local.Count + 1;
                                // Unlisted schools share order local.Count + 1, and they count
                                // only when the status is "석사" or "박사".
                                if (temp.status == "석사" || temp.status == "박사") {
                                    temp.hasInfo = true;
                                }
                                else {
                                    temp.hasInfo = false;
                                }
                            }
                        }
                        else {//한글 대학교 이름일 경우
                            // A Korean name is cut to its first space-separated word, "국립" is
                            // dropped, and the suffix becomes "대"; "X대학교 대학원" becomes "X대학교" and
                            // then "X대", which must match a cell of column a2.
                            school = school.Split(" ")[0];
                            if (school.Contains("국립")) {
                                school = school.Replace("국립", "");
                            }
                            //대학원일 경우
                            if (school.Contains("대학교대학원")) {
                                school = school.Replace("대학교대학원", "대").Replace(" ", "");
                            }
                            else if (school.Contains("대학원")) {
                                school = school.Replace("대학원", "대").Replace(" ", "");
                            }
                            else if (school.Contains("대학교")) {
                                school = school.Replace("대학교", "대").Replace(" ", "");
                            }
                            else if (school.Contains("대학")) {
                                school = school.Replace("대학", "대").Replace(" ", "");
                            }


                            if (local.Contains(school)) {
                                //DB에서 일치하는 우선순위를 부여 받아야 함
                                int r = local.FindIndex(x => x == school);
                                if (r > -1) {//r이 local에 있을 경우
                                    temp.order = r + 1;
                                }
                                else {
                                    //리스트 마지막 순위 부여
                                    temp.order = local.Count + 1;
                                    temp.hasInfo = false;

                                    if (temp.status == "석사" || temp.status == "박사") {
                                        temp.hasInfo = true;
                                    }
                                    else {
                                        temp.hasInfo = false;
                                    }

                                }
                            }
                            else {
                                temp.order = local.Count + 1;
                                // A school not in the table still counts (hasInfo true) for "석사"
                                // or "박사" status; otherwise it scores 0.
                                if (temp.status == "석사" || temp.status == "박사") {
                                    temp.hasInfo = true;
                                }
                                else {
                                    temp.hasInfo = false;
                                }
                            }
                        }

                    }


                }
            }

            // 우선순위(kind), order_num기준 오름차순 정렬
            list = list.OrderBy(r => r.kind).ThenBy(r => r.order).ToList();
            // After sorting by kind and then order, the dense ranking compares only neighbouring
            // order values, so (kind 1, order 3), (kind 3, order 3), (kind 3, order 7) get ranks
            // 1, 1, 2.
            var temporder = 1;
            var presentScore = temporder;
            var compareScore = temporder;
            //순차적으로 order순서를 부여함
            for (var i1 = 0; i1 < list.Count; i1++) {
                compareScore = list[i1].order;
                if (i1 != 0)
                    if (presentScore != compareScore) {
                        temporder++;
                    }
                presentScore = list[i1].order;
                list[i1].order = temporder;
            }
            // Entries with hasInfo get max - (rank - 1); the others get 0 but keep their rank,
            // which decides where they appear in the returned list.
            var max = list.Count;


            list.Count(g => !g.hasInfo);
            //학교 정보가 있을 경우, order을 거꾸로 해서 score로 덮어씀
            foreach (var temp in list) {
                if (temp.hasInfo) {
                    temp.score = max - (temp.order - 1);
                }
                else {
                    temp.score = 0;
                }
            }

            //order 순서대로 List가 출력됨
            return _list.Where(r => r.schoolInfo != null).OrderBy(r => r.schoolInfo.order).ToList();
        }

        /// <summary>
        /// Works like the license lookup, except each value is trimmed so cells with stray spaces
        /// still match; a null table gives an empty list.
        /// </summary>
        private List<string> GetValues(string column, string table) {
            //  지정한 테이블에서 지정한 열 값만 가져오는 메소드
            DataTable resultTable = SqlHelper.GetInstanceNewApp(true).ExecuteDataTable("SELECT " + column + " FROM " + table);
            List<string> Values = new List<string>();

            if (resultTable == null) {
                return Values;
            }
            // resultTable의 모든 행에서 해당 열을 읽어와서 Values 리스트에 추가
            foreach (DataRow row in resultTable.Rows) {
                Values.Add(row[column].ToString().Trim());
            }


            return Values;
        }
    }
}
