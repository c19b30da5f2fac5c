/*
 * Bundles an Exam with its parts and question rows, plus the topic, answer, chapter and knowledge
 * rows that refer to questions by id.
 */
using System.Collections.Generic;

namespace FENVELOR.Entity
{
	public class ExamDetail
	{
		public Exam Exam { set; get; }

		public List<PartsItem> Parts { set; get; }

		public List<QuestionItem> Questions { set; get; }

		public List<TopicsItem> Topics { set; get; }

		public List<AnswersItem> Answers { set; get; }

		public List<ChaptersItem> Chapters { set; get; }

		public List<KnowledgesItem> Knowledges { set; get; }
	}
}
