/*
 * Carries quiz data. QuizModal holds a quiz's settings, button texts and questions.
 * QuizAnswerModel sends one associate's answers keyed by question id. AnswerLogItem records a
 * stored answer with up to four values and a correctness flag, and GradedQuizQuestion pairs a
 * question with that entry. QuizVerification reports certification and lists MissedQuestion items,
 * each with the user's answers and the correct ones.
 */
using System;
using System.Collections.Generic;

namespace MineVik.Api.Models.Qualification
{
    public class GradedQuizQuestion
    {
        public QuizQuestion Question { get; set; }
        public AnswerLogItem AnswerLogItem { get; set; }
    }

    public class AnswerLogItem
    {
        public int AnswerLogId { get; set; }
        public Guid AssociateId { get; set; }
        public Guid QuestionId { get; set; }
        /// <summary>
        /// Answer1 is a plain int, while Answer2 to Answer4 are nullable. A log row therefore
        /// always has a first answer value and may have up to three more.
        /// </summary>
        public int Answer1 { get; set; }
        public int? Answer2 { get; set; }
        public int? Answer3 { get; set; }
        public int? Answer4 { get; set; }
        public DateTime AnswerTimestamp { get; set; }
        public bool IsCorrect { get; set; }
    }

    public class MissedAnswer
    {
        public int AnswerId { get; set; }
        public string AnswerText { get; set; }
    }

    public class MissedQuestion
    {
        /// <summary>
        /// The constructor starts both answer sets empty, so callers can add to them without a null
        /// check.
        /// </summary>
        public MissedQuestion()
        {
            // MissedAnswer does not override equality, so a HashSet only drops repeats of the same
            // instance, not two objects with equal fields.
            UserAnswers = new HashSet<MissedAnswer>();
            CorrectAnswers = new HashSet<MissedAnswer>();
        }

        public string QuestionText { get; set; }
        public int QuestionNumber { get; set; }
        public QuizQuestion Question { get; set; }
        public string AnswerExplanation { get; set; }
        public ICollection<MissedAnswer> UserAnswers { get; set; }
        public ICollection<MissedAnswer> CorrectAnswers { get; set; }
    }

    public class QuizAnswer
    {
        public Guid QuestionId { get; set; }
        public int Answer { get; set; }
    }

    public class QuizAnswerModel
    {
        public QuizAnswerModel()
        {
            Answers = new HashSet<QuizAnswer>();
        }

        public Guid AssociateId { get; set; }

        public ICollection<QuizAnswer> Answers { get; set; }
    }

    public class QuizModal
    {
        public QuizModal()
        {
            Questions = new HashSet<QuizQuestion>();
        }
        public int ProgramId { get; set; }
        public int NumberOfTestQuestions { get; set; }
        public int PassingScore { get; set; }
        public int QuestionDisplayId { get; set; }
        public bool DisplayIncorrectAnswers { get; set; }
        public string ErrorMessage { get; set; }
        public bool HasReached24HourLimit { get; set; }
        public Guid AssociateId { get; set; }
        public string TextContinue { get; set; }
        public string TextRestart { get; set; }
        public string TextTryAgain { get; set; }
        public string TextComplete { get; set; }
        public string TextNext { get; set; }
        public string TextPrevious { get; set; }

        public ICollection<QuizQuestion> Questions { get; set; }
    }

    public class QuizVerification
    {
        public QuizVerification()
        {
            MissedQuestions = new HashSet<MissedQuestion>();
        }

        public DateTime? CertificationDate { get; set; }
        public string CertificateNumber { get; set; }

        /// <summary>
        /// Derived, not stored: it is true exactly when CertificationDate has a value, so null
        /// gives false. CertificateNumber is not checked.
        /// </summary>
        public bool IsCertified
        {
            get
            {
                return CertificationDate != null;
            }
        }

        public ICollection<MissedQuestion> MissedQuestions { get; set; }
    }
}
