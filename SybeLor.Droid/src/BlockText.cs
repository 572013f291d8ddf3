/*
 * Appends a text block to a container and turns lines that start with a bullet character into
 * indented bullet paragraphs. A multiline regex finds the bullet lines, their bullets are stripped
 * and the lines trimmed, and the cleaned text is wrapped in a SpannableString with one BulletSpan
 * per former bullet line. Text with no such line is set as plain text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SybeLor.Objects.Models;
using Android.Content;
using Android.Views;
using Android.Graphics;
using Android.Graphics.Drawables;
using SybeLor.Objects.Interfaces;
using Android.Widget;
using Android.Text.Style;
using Android.Text;
using System.Text.RegularExpressions;
using Android.Runtime;

namespace SybeLor.Droid
{
    class BlockText
    {
        /// <summary>
        /// Gap in pixels between the drawn bullet and the line's text.
        /// </summary>
        static int _bulletIndent = 18;
        static char bullet = '•';
        /// <summary>
        /// Matches a whole line whose first character after any spaces or tabs is the bullet.
        /// </summary>
        static string pattern = @"^[ \t]*" + bullet + ".*$";

        public BlockText(Context context, ViewGroup vw, string txt)
        {

            LayoutInflater inflator = (LayoutInflater)context.GetSystemService(Context.LayoutInflaterService);
            var v = inflator.Inflate(Resource.Layout.measurement_block_text, null, true);
            var tw = v.FindViewById<TextView>(Resource.Id.txtContent);
           
            styleBulletsInTextView(txt,tw);

            tw.Typeface = MainHelper.FONT_HELVETICA_NEUE;
            vw.AddView(v);
        }

        public static void styleBulletsInTextView(string txt, TextView vw)
        {
            Regex regex = new Regex(pattern, RegexOptions.Multiline);
            MatchCollection matches = regex.Matches(txt);
            if (matches != null && matches.Count > 0)
            {
                var newTxt = txt;
                var linesWithBullet = matches.Cast<Match>().Select(m => m.Groups[0].Value).ToList();
                var indentedLines = new List<string>();
                foreach (var l in linesWithBullet)
                {
                    // Every bullet on the line is removed, not only the leading one, before
                    // trimming.
                    var newLine = l.Replace(bullet.ToString(),string.Empty).Trim();
                    newTxt = newTxt.Replace(l, newLine);
                    indentedLines.Add(newLine);
                }
                var txtContent = new SpannableString(newTxt);
                int i = 0, removed = 0;
                foreach (var l in indentedLines)
                {
                    // Each bullet line starts where it matched, less what the bullet lines before
                    // it lost, so equal lines and the same text in prose are told apart.
                    int start = matches[i].Index - removed;
                    // Example: "Intro\n  • A\n• B" matches at 6 and 12; the first line shrinks
                    // from 5 characters to 1, so the second span starts at 12 - 4 = 8, which is
                    // where B sits in "Intro\nA\nB".
                    removed += linesWithBullet[i++].Length - l.Length;
                    txtContent.SetSpan(new BulletSpan(_bulletIndent), start, start + l.Length, SpanTypes.InclusiveExclusive);
                }
                vw.TextFormatted = txtContent;
            }
            else
            {
                vw.Text = txt;
            }
          

        }

    }
}
