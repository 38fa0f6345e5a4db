/*
 * Builds the table-view section model with chained calls. AddSection creates a row builder, passes
 * it to the caller's callback to add rows, and then stores a Section with the title key and those
 * rows as an array. Build returns the live section list, not a copy, so later AddSection calls on
 * the same builder still change it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using UIKit;

using LantaVo.Portable.Utilities;

namespace LantaVo.iOS.Utilities.TableView
{
    public sealed class FluentTableViewBuilder
    {
        IList<Section> sections = new List<Section>();

        public IList<Section> Build() => sections;

        internal FluentTableViewBuilder AddSection(string resourceTitle, Action<FluentRowBuilder> configureRow)
        {
            var rowConfigurator = new FluentRowBuilder();

            // The rows are copied into an array when the section is created, so adding to the row
            // builder after the callback returns does not change this section.
            configureRow(rowConfigurator);
            sections.Add(new Section()
            {
				TitleResourceName = resourceTitle,
                Rows = rowConfigurator.Build()
            });

            return this;
        }

        internal class FluentRowBuilder
        {
            IList<Section.Row> rows = new List<Section.Row>();

            internal FluentRowBuilder AddRow(string stringResourceName, ICommand command)
            {
                // Defaults: black text, an empty bundle name and a disclosure arrow.
                AddRow(stringResourceName, command, UIColor.Black, "", true);
                return this;
            }

            internal FluentRowBuilder AddRow(string stringResourceName, ICommand command, string bundleName)
            {
                AddRow(stringResourceName, command, UIColor.Black, bundleName, true);
                return this;
            }

            internal FluentRowBuilder AddRow(string stringResourceName, ICommand command, UIColor fontColor, string bundleName = "", bool disclosure = true, object commandParameter = null, string accessibilityIdentifier = null)
            {
                rows.Add(new Section.Row()
				{
					StringResourceName = stringResourceName,
                    Command = command,
                    FontColor = fontColor,
                    BundleName = bundleName,
                    Disclosure = disclosure,
                    CommandParameter = commandParameter,
                    AccessibilityIdentifier = accessibilityIdentifier
                });

                return this;
            }

            /// <summary>
            /// Adds a caller-built row as is, keeping fields the other overloads cannot set, such
            /// as the badge and subtitle callbacks.
            /// </summary>
            internal FluentRowBuilder AddRow(Section.Row row)
            {
                rows.Add(row);
                return this;
            }

            internal Section.Row[] Build() => rows.ToArray();
        }
    }
}
