/*
 * Defines fixed string keys for five label groups: files, work, contacts, FAQs and articles.
 */
namespace GALREVAN.Dictionary.Labels.Business
{
    public class LabelConstants
    {
        public const string FileLabels = "file-labels";
        public const string WorkLabels = "work-labels";
        public const string ContactLabels = "contact-labels";
        public const string FaqLabels = "faq-labels";
        public const string ArticleLabels = "article-labels";
    }
}
