/*
 * Walks a FlowDocument from start to end and yields each Run, Paragraph and LineBreak when its
 * closing position is reached, so runs come before the paragraph that holds them. The nested class
 * is both the sequence and its cursor: the first GetEnumerator call hands out the object itself,
 * and later ones get a new cursor over the same document. MoveNext is a small state machine: 0
 * means not started, 1 to 3 mean an element was just returned and the pointer must step past it,
 * and -1 means scanning or finished. Reset is not supported, so a new walk needs a new enumerator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace Liquid
{
    public partial class HtmlRichTextArea : RichTextBox
    {
        private sealed partial class TextElementEnumerator : IEnumerable<TextElement>, IEnumerator<TextElement>, IEnumerable, IEnumerator, IDisposable
        {
            private int state;
            private TextPointer position;
            private FlowDocument doc;
            private Run run;
            private Paragraph paragraph;
            private LineBreak lineBreak;
            private TextElement currentElement;

            public TextElementEnumerator(FlowDocument doc)
            {
                this.doc = doc;
            }

            TextElement IEnumerator<TextElement>.Current { get { return currentElement; } }

            object IEnumerator.Current { get { return currentElement; } }

            void IEnumerator.Reset()
            {
                throw new NotSupportedException();
            }

            void IDisposable.Dispose()
            {
            }

            // A walk already started gets a fresh enumerator over the same document.
            IEnumerator<TextElement> IEnumerable<TextElement>.GetEnumerator()
            {
                return state == 0 ? this : new TextElementEnumerator(doc);
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return ((IEnumerable<TextElement>)this).GetEnumerator();
            }

            bool IEnumerator.MoveNext()
            {
                switch (state)
                {
                    case 0:
                        // -1 remains if the scan finds nothing, so any later call reaches the
                        // default branch and returns false.
                        state = -1;
                        position = doc.ContentStart;
                        break;
                    case 1:
                    case 2:
                    case 3:
                        state = -1;
                        // Steps past the end position returned last time; without this step the
                        // same element would be reported again.
                        position = position.GetNextContextPosition(LogicalDirection.Forward);
                        break;
                    default:
                        return false;
                }

                while (position != null && position.CompareTo(doc.ContentEnd) <= 0)
                {
                    // At an element-end position the pointer's Parent is the element being closed,
                    // so each element is matched once, after all its content.
                    if (position.GetPointerContext(LogicalDirection.Forward) == TextPointerContext.ElementEnd)
                    {
                        run = position.Parent as Run;
                        if (run != null)
                        {
                            currentElement = run;
                            state = 1;
                            return true;
                        }

                        paragraph = position.Parent as Paragraph;
                        if (paragraph != null)
                        {
                            currentElement = paragraph;
                            state = 2;
                            return true;
                        }

                        lineBreak = position.Parent as LineBreak;
                        if (lineBreak != null)
                        {
                            currentElement = lineBreak;
                            state = 3;
                            return true;
                        }
                    }

                    // Any other context, including the ends of other element kinds, is skipped.
                    position = position.GetNextContextPosition(LogicalDirection.Forward);
                }

                return false;
            }
        }
    }
}
