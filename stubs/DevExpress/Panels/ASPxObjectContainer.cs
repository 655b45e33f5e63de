// Stand-in for the DevExpress ASPxObjectContainer control: shows the media file at ObjectUrl as an image, video, audio or embedded object.
using System;
using System.IO;
using System.Web.UI;
using DevExpress.Web.ASPxClasses;

namespace DevExpress.Web.ASPxObjectContainer
{
    /// <summary>
    /// Embeds ObjectUrl: images as img, video/audio files as HTML5 players, anything else
    /// (Flash, PDF, pages) as an object element. ObjectType ("Image", "Video", "Audio", "Flash", ...) overrides the guess from the extension.
    /// </summary>
    public class ASPxObjectContainer : ASPxWebControl
    {
        public ASPxObjectContainer() : base(HtmlTextWriterTag.Div) { }

        public string ObjectUrl
        {
            get { return (string)ViewState["ObjectUrl"] ?? ""; }
            set { ViewState["ObjectUrl"] = value; }
        }

        public string ObjectType
        {
            get { return (string)ViewState["ObjectType"] ?? ""; }
            set { ViewState["ObjectType"] = value; }
        }

        public string AlternateText
        {
            get { return (string)ViewState["AlternateText"] ?? ""; }
            set { ViewState["AlternateText"] = value; }
        }

        private string Kind()
        {
            string type = ObjectType.ToLowerInvariant();
            if (type.Contains("image")) return "image";
            if (type.Contains("video") || type.Contains("quicktime")) return "video";
            if (type.Contains("audio")) return "audio";
            if (type != "" && type != "auto") return "object";
            string path = ObjectUrl;
            int q = path.IndexOfAny(new[] { '?', '#' });
            if (q >= 0) path = path.Substring(0, q);
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".png": case ".jpg": case ".jpeg": case ".gif": case ".bmp": case ".svg": case ".webp": return "image";
                case ".mp4": case ".webm": case ".ogv": case ".mov": case ".m4v": case ".avi": case ".wmv": return "video";
                case ".mp3": case ".wav": case ".ogg": case ".m4a": case ".wma": return "audio";
                default: return "object";
            }
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            // Width and Height go to the embedded element.
            writer.AddAttribute(HtmlTextWriterAttribute.Id, ClientID);
            if (CssClass != "") writer.AddAttribute(HtmlTextWriterAttribute.Class, CssClass);
            if (!ClientVisible) writer.AddStyleAttribute(HtmlTextWriterStyle.Display, "none");
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            if (ObjectUrl == "") return;
            string url = ResolveClientUrl(ObjectUrl);
            if (!Width.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Width, Width.ToString());
            if (!Height.IsEmpty) writer.AddStyleAttribute(HtmlTextWriterStyle.Height, Height.ToString());
            switch (Kind())
            {
                case "image":
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, url);
                    writer.AddAttribute(HtmlTextWriterAttribute.Alt, AlternateText);
                    writer.RenderBeginTag(HtmlTextWriterTag.Img);
                    writer.RenderEndTag();
                    break;
                case "video":
                case "audio":
                    writer.AddAttribute(HtmlTextWriterAttribute.Src, url);
                    writer.AddAttribute("controls", "controls");
                    writer.RenderBeginTag(Kind());
                    writer.WriteEncodedText(AlternateText);
                    writer.RenderEndTag();
                    break;
                default:
                    writer.AddAttribute("data", url);
                    writer.RenderBeginTag(HtmlTextWriterTag.Object);
                    writer.AddAttribute(HtmlTextWriterAttribute.Href, url);
                    writer.RenderBeginTag(HtmlTextWriterTag.A);
                    writer.WriteEncodedText(AlternateText != "" ? AlternateText : url);
                    writer.RenderEndTag();
                    writer.RenderEndTag();
                    break;
            }
        }
    }
}
