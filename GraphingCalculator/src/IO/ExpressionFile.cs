/*
 * Saves and loads a list of VisualExpression objects as XML. SaveToFile writes each expression's
 * text, visibility and colour as attributes, and each entry of its Variables as a nested element.
 * LoadFromFile walks the same layout with a forward-only reader. It creates an expression for each
 * Expression element and applies each Variable element to the most recently created expression.
 * Loading appends to Expressions rather than replacing its contents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Windows.Media;

namespace GraphingCalculator.IO
{
    public class ExpressionFile
    {
        private List<VisualExpression> expressions = new List<VisualExpression>();
        public List<VisualExpression> Expressions
        {
            get
            {
                return expressions;
            }
        }

        public void SaveToFile(string filename)
        {
            var settings = new XmlWriterSettings();
            settings.Indent = true;
            var writer = XmlWriter.Create(filename, settings);

            writer.WriteStartDocument();
            // The element and attribute names written here must match the strings LoadFromFile
            // checks.
            writer.WriteStartElement("Document");
            {
                writer.WriteStartElement("ExpressionList");
                {
                    foreach (var expression in Expressions)
                    {
                        writer.WriteStartElement("Expression");
                        writer.WriteAttributeString("String", expression.ExpressionString);
                        writer.WriteAttributeString("IsVisible", expression.IsVisible.ToString());
                        // Color.ToString produces the hex form that
                        // ColorConverter.ConvertFromString reads back on load.
                        writer.WriteAttributeString("Color", expression.Color.ToString());
                        // Every variable is saved, including the pi and e that each Expression
                        // starts with.
                        foreach (KeyValuePair<string, double> entry in expression.Variables)
                        {
                            writer.WriteStartElement("Variable");
                            writer.WriteAttributeString("Key", entry.Key);
                            // Written with the current culture's number format, which is the same
                            // format double.Parse in LoadFromFile reads.
                            writer.WriteAttributeString("Value", entry.Value.ToString());
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                }
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
            writer.WriteEndDocument();

            writer.Close();
        }

        public void LoadFromFile(string filename)
        {
            using XmlReader reader = XmlReader.Create(filename);
            string variableKey = "";
            string variableValue = "";
            while (reader.Read())
            {
                switch (reader.NodeType)
                {
                    case XmlNodeType.Element:
                        if (reader.Name == "Expression")
                        {
                            // The parameterless constructor assigns a random colour and sets
                            // IsVisible to true. Attributes found in the file then replace those
                            // values.
                            VisualExpression expression = new VisualExpression();
                            while (reader.MoveToNextAttribute())
                            {
                                if (reader.Name == "String")
                                {
                                    expression.ExpressionString = reader.Value;
                                }
                                else if (reader.Name == "IsVisible")
                                {
                                    expression.IsVisible = bool.Parse(reader.Value);
                                }
                                else if (reader.Name == "Color")
                                {
                                    expression.Color = (Color)ColorConverter.ConvertFromString(reader.Value);
                                }
                            }
                            Expressions.Add(expression);
                        }
                        else if (reader.Name == "Variable")
                        {
                            // The key and value persist across Variable elements, so an element
                            // missing an attribute reuses the previous text. An empty key skips
                            // the entry.
                            while (reader.MoveToNextAttribute())
                            {
                                if (reader.Name == "Key")
                                {
                                    variableKey = reader.Value;
                                }
                                else if (reader.Name == "Value")
                                {
                                    variableValue = reader.Value;
                                }
                            }

                            if (variableKey != "")
                            {
                                // Uses the indexer, so saved pi and e replace the preloaded values
                                // instead of throwing on a duplicate key.
                                Expressions.Last().Variables[variableKey] = double.Parse(variableValue);
                            }
                        }
                        break;
                }
            }
            reader.Close();
        }
    }
}
