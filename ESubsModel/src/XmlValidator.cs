/*
 * Validates an XmlDocument against a set of XSD schemas and turns each failing element into a
 * readable error, or in cleanse mode repairs what it can and reports warnings. Validate and
 * Cleanse run the same steps: they reset the per-run lists, let XmlDocument.Validate call
 * ValidationErrorHandler for each problem, then walk each recorded element's schema type and its
 * base types, checking every restriction facet against the element's text. The cleanse flag
 * decides what a failed facet does: without it every failure is an error, while with it pattern
 * failures are cleansed in place, minimum-value failures may give warnings and other facets are
 * silent. Display names, codes, locations and ignore flags come from the ErrorInfoDictionary, and
 * each element yields at most one error and one warning per run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Schema;
using ESubs.Model.Interfaces;

namespace ESubs.Model
{
    public sealed class XmlValidator
    {
        /// <summary>
        /// Elements the schema validator reported during the current run, with their event
        /// arguments, in the order they were reported.
        /// </summary>
        private readonly List<ValidationData> _invalidElementData = new List<ValidationData>();
        /// <summary>
        /// Elements already given a warning or an error this run; they stop later facet failures on
        /// the same element from adding a second message.
        /// </summary>
        private readonly List<XmlNode> _processedForWarnings = new List<XmlNode>();
        private readonly List<XmlNode> _processedForErrors = new List<XmlNode>();
        /// <summary>
        /// Schemas added through AddSchema; shared by every document this instance checks.
        /// </summary>
        private readonly XmlSchemaSet _schemas = new XmlSchemaSet();

        private readonly ErrorInfoDictionary _errorInfoDictionary;

        /// <summary>
        /// Used only in cleanse mode for pattern failures; when null, such failures are left
        /// unchanged and unreported.
        /// </summary>
        private readonly IRegexCleanser _regexCleanser;

        /// <summary>
        /// Uses a new ErrorInfoDictionary and a default RegexCleanser.
        /// </summary>
        public XmlValidator() : this(new ErrorInfoDictionary(), new RegexCleanser())
        {}

        public XmlValidator(ErrorInfoDictionary errorInfoDictionary, IRegexCleanser regexCleanser)
        {
            _errorInfoDictionary = errorInfoDictionary;
            _regexCleanser = regexCleanser;
        }

        public void AddSchema(string targetNamespace, string xsdBody)
        {
            // The XSD is read from the string; with XmlResolver set to null, external resources it
            // refers to are not fetched while it is read.
            var readerSettings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null };
            _schemas.Add(targetNamespace, XmlReader.Create(new StringReader(xsdBody), readerSettings));
        }

        public bool Cleanse(XmlDocument doc, IValidationResults validationResults)
        {
            // Clearing the lists drops the findings of an earlier run on this instance; two checks
            // on one instance must not overlap, since both would use these lists.
            Initialise();

            try
            {
                doc.Schemas = _schemas;
                // With no schemas loaded the document is not validated, and the method returns
                // true with nothing added to the results.
                if (doc.Schemas.Count > 0)
                {
                    doc.Validate(ValidationErrorHandler);
                }
            }
            catch (System.Exception ex)
            {
                // Only an exception from the validation itself gives false; schema problems are
                // collected rather than thrown, so a document full of errors still returns true.
                Logger.Log(ex, "Failed to cleanse xml document.");
                return false;
            }
            
            // Each recorded element is processed with cleanse set, which may rewrite text in the
            // document.
            foreach (ValidationData invalidData in _invalidElementData)
            {
                ExtractValidationData(invalidData, validationResults, true);
            }

            return true;
        }

        public bool Validate(XmlDocument doc, IValidationResults validationResults)
        {
            Initialise();

            try
            {
                doc.Schemas = _schemas;
                if (doc.Schemas.Count > 0)
                {
                    doc.Validate(ValidationErrorHandler);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Log(ex, "Failed to validate xml document.");
                return false;
            }

            // Here cleanse is false, so facet failures become errors and the document is left
            // unchanged.
            foreach (ValidationData invalidData in _invalidElementData)
            {
                ExtractValidationData(invalidData, validationResults, false);
            }
            
            return true;
        }

        public bool Validate(string xml)
        {
            // A parse or validation exception, or a validation run that returns false, gives
            // false; otherwise the result is true only when no errors were recorded. Warnings do
            // not count, and the results are discarded.
            try
            {
                var doc = new XmlDocument();
                doc.LoadXml(xml);

                var validationResults = new ValidationResults();
                if (Validate(doc, validationResults))
                {
                    return validationResults.Errors.Count == 0;
                }
            }
            catch (System.Exception)
            { }

            return false;
        }

        private void Initialise()
        {
            _invalidElementData.Clear();
            _processedForWarnings.Clear();
            _processedForErrors.Clear();
        }

        /// <summary>
        /// Pairs a failing node with the validation event raised for it.
        /// </summary>
        class ValidationData
        {
            public XmlNode Element { get; set; }

            public ValidationEventArgs Validation { get; set; }
        }

        void ValidationErrorHandler(object sender, ValidationEventArgs args)
        {
            // The failing node comes from the exception's SourceObject; events whose source is not
            // an XmlNode are dropped and produce no message.
            var element = (args.Exception as XmlSchemaValidationException).SourceObject as XmlNode;

            if (element != null)
            {
                _invalidElementData.Add(new ValidationData {Element = element, Validation = args});
            }
        }

        private void ExtractValidationData(ValidationData data, IValidationResults validationResults, bool cleanse)
        {
            // SchemaInfo holds the validity and type that the schema validator gave the node
            // during doc.Validate.
            var validityInfo = data.Element.SchemaInfo;

            if (validityInfo != null && validityInfo.Validity != XmlSchemaValidity.Valid)
            {
                XmlSchemaType schemaType = validityInfo.SchemaType;

                // An invalid node whose type could not be determined gets the generic " is
                // invalid." error when validating; in cleanse mode nothing is reported for it,
                // because the type walk starts from null and does nothing.
                if (schemaType == null && cleanse == false)
                {
                    ProcessUnhandledFacet(data.Element, validationResults, cleanse, data);
                }
                else
                {
                    schemaType = ProcessMultipleLevelFacets(data, validationResults, cleanse, schemaType);
                }
            }
        }

        XmlSchemaType ProcessMultipleLevelFacets(ValidationData data, IValidationResults validationResults, bool cleanse, XmlSchemaType schemaType)
        {
            // Checks the facets declared on this type and then on each base type in turn, so
            // restrictions inherited from a base type are checked as well. Whichever error is
            // added first for an element is the only one kept, so the element's own type takes
            // precedence over its bases.
            while (schemaType != null)
            {
                ProcessSingleLevelFacets(data, schemaType, validationResults, cleanse);
                schemaType = schemaType.BaseXmlSchemaType;
            }

            return schemaType;
        }

        void ProcessSingleLevelFacets(ValidationData data, XmlSchemaType schemaType, IValidationResults validationResults, bool cleanse)
        {
            XmlNode element = data.Element;
            // Facets come only from simple types defined by restriction and from complex types
            // with a simple-content restriction; any other type gives null and falls to the
            // generic error below.
            XmlSchemaObjectCollection facets = GetFacetsFromSchemaType(schemaType);

            if (facets != null)
            {
                // Enumeration facets are gathered and checked together after the loop, because a
                // value needs to match only one of them.
                var enumFacets = new XmlSchemaObjectCollection();

                foreach (XmlSchemaObject facet in facets)
                {
                    if (facet is XmlSchemaMinLengthFacet)
                    {
                        ProcessMinLengthFacet(element, validationResults, cleanse, (XmlSchemaMinLengthFacet)facet);
                    }
                    else if (facet is XmlSchemaMaxLengthFacet)
                    {
                        ProcessMaxLengthFacet(element, validationResults, cleanse, (XmlSchemaMaxLengthFacet)facet);
                    }
                    else if (facet is XmlSchemaPatternFacet)
                    {
                        ProcessSchemaPatternFacet(element, validationResults, cleanse, (XmlSchemaPatternFacet)facet);
                    }
                    else if (facet is XmlSchemaEnumerationFacet)
                    {
                        enumFacets.Add(facet);
                    }
                    else if (facet is XmlSchemaMinInclusiveFacet)
                    {
                        ProcessMinInclusiveFacet(element, validationResults, cleanse, (XmlSchemaMinInclusiveFacet)facet);
                    }
                    else if (facet is XmlSchemaMaxInclusiveFacet)
                    {
                        ProcessMaxInclusiveFacet(element, validationResults, cleanse, (XmlSchemaMaxInclusiveFacet)facet);
                    }
                    else if (facet is XmlSchemaLengthFacet)
                    {
                        ProcessLengthFacet(element, validationResults, cleanse, (XmlSchemaLengthFacet)facet);
                    }
                    else
                    {
                        // Any other facet kind, such as totalDigits, fractionDigits or whiteSpace,
                        // adds the generic error when validating, whether or not the element
                        // breaks that facet.
                        ProcessUnhandledFacet(element, validationResults, cleanse, data);
                    }
                }

                ProcessEnumFacets(element, validationResults, cleanse, enumFacets);
            }
            else
            {
                ProcessUnhandledFacet(element, validationResults, cleanse, data);
            }
        }

        private static XmlSchemaObjectCollection GetFacetsFromSchemaType(XmlSchemaType schemaType)
        {
            XmlSchemaObjectCollection facets = null;

            if (schemaType is XmlSchemaSimpleType)
            {
                XmlSchemaSimpleTypeRestriction restriction = ((XmlSchemaSimpleType)schemaType).Content as XmlSchemaSimpleTypeRestriction;

                if (restriction != null)
                {
                    facets = restriction.Facets;
                }
            }
            else if (schemaType is XmlSchemaComplexType)
            {
                var complexType = (XmlSchemaComplexType)schemaType;

                // For a complex type only a simple-content restriction carries facets;
                // simple-content extensions and complex content give none.
                if (complexType.ContentModel != null && complexType.ContentModel.Content is XmlSchemaSimpleContentRestriction)
                {
                    facets = (complexType.ContentModel.Content as XmlSchemaSimpleContentRestriction).Facets;
                }
            }

            return facets;
        }

        private void ProcessUnhandledFacet(XmlNode element, IValidationResults validationResults, bool cleanse, ValidationData data)
        {
            if (cleanse == false)
            {
                AddValidationError(element, validationResults, " is invalid.");
            }
        }

        void ProcessEnumFacets(XmlNode element, IValidationResults validationResults, bool cleanse, XmlSchemaObjectCollection enumFacets)
        {
            if (enumFacets.Count > 0)
            {
                var enumerationFacets = new List<XmlSchemaEnumerationFacet>();

                foreach (XmlSchemaObject enumeration in enumFacets)
                {
                    if (enumeration.GetType() == typeof(XmlSchemaEnumerationFacet))
                    {
                        enumerationFacets.Add((XmlSchemaEnumerationFacet) enumeration);
                    }
                }

                // The comparison is exact and ordinal on the element's inner text. For allowed
                // values A and B and the text C, the message ends ": C is not in the list of valid
                // values: A,B".
                if (enumerationFacets.Find(f => f.Value == element.InnerText) == null && cleanse == false)
                {
                    string errorMessage = " : " + element.InnerText + " is not in the list of valid values: ";
                    errorMessage += string.Join(",", enumerationFacets.ConvertAll(f => f.Value).ToArray());

                    AddValidationError(element, validationResults, errorMessage);
                }
            }
        }

        private void ProcessMaxInclusiveFacet(XmlNode element, IValidationResults validationResults, bool cleanse, XmlSchemaMaxInclusiveFacet facet)
        {
            bool invalid = false;
            string message = string.Empty;
            double n;

            // The text is tried first as a number, then as a date; text that parses as neither is
            // never reported by this check. For example, 12.5 against a maximum of 10 gives "
            // exceeds the maximum permissible value of 10.".
            if (double.TryParse(element.InnerText, out n))
            {
                if (n > double.Parse(facet.Value))
                {
                    invalid = true;
                    message = " exceeds the maximum permissible value of " + facet.Value + ".";
                }
            }
            else
            {
                DateTime date;

                if (DateTime.TryParse(element.InnerText, out date))
                {
                    if (date > DateTime.Parse(facet.Value))
                    {
                        invalid = true;
                        message = " is later than the maximum permissible value of " + facet.Value + ".";
                    }
                }
            }

            // In cleanse mode a value above the maximum is left as it is and not reported.
            if(invalid && cleanse == false)
            {
                AddValidationError(element, validationResults, message);
            }
        }

        private void ProcessMinInclusiveFacet(XmlNode element, IValidationResults validationResults, bool cleanse, XmlSchemaMinInclusiveFacet facet)
        {
            bool invalid = false;
            string message = string.Empty;
            double n;

            if (double.TryParse(element.InnerText, out n))
            {
                if (n < double.Parse(facet.Value))
                {
                    invalid = true;
                    message = " is less than the minimum permissible value of " + facet.Value + ".";
                }
            }
            else
            {
                DateTime date;

                if (DateTime.TryParse(element.InnerText, out date))
                {
                    if (date < DateTime.Parse(facet.Value))
                    {
                        invalid = true;
                        message = " is earlier than the minimum permissible value of " + facet.Value + ".";
                    }
                }
            }

            // Validating reports an error. Cleansing asks the dictionary for this element's schema
            // error handler, and a warning is added only when such a handler exists and its
            // Cleanse returns true.
            if (invalid)
            {
                if(cleanse == false)
                {
                    AddValidationError(element, validationResults, message);
                }
                else
                {
                    ISchemaErrorHandler schemaErrorHandler = _errorInfoDictionary.GetSchemaErrorHandler(element);

                    if (schemaErrorHandler != null && schemaErrorHandler.Cleanse())
                    {
                        AddValidationWarning(element, validationResults, " is invalid and has been set to the minimum value " + facet.Value);
                    }
                    
                }
            }
        }

        private void ProcessSchemaPatternFacet(XmlNode element, IValidationResults validationResults, bool cleanse, XmlSchemaPatternFacet facet)
        {
            if (!ElementMatchesPattern(element, facet))
            {
                if (cleanse)
                {
                    if (_regexCleanser != null)
                    {
                        // The cleanser gets the facet's pattern and the current text; if its
                        // result differs, the element's text in the document is replaced and a
                        // warning records it. If the cleansed text still fails the pattern,
                        // cleanse mode reports nothing more.
                        var cleansedText = _regexCleanser.Cleanse(facet.Value, element.InnerText);

                        // Is element change needed
                        if (element.InnerText != cleansedText)
                        {
                            element.InnerText = cleansedText;
                            AddValidationWarning(element, validationResults, " contains invalid characters. These have been removed.");
                        }
                    }
                }
                else
                {
                    AddValidationError(element, validationResults, " has an invalid format.");
                }
            }
        }

        void ProcessMaxLengthFacet(XmlNode element, IValidationResults validationResults, bool cleanse, XmlSchemaMaxLengthFacet facet)
        {
            // The error is raised only when validating. A limit of 1 uses "character." and any
            // other limit uses "characters.", so a limit of 8 reads " must contain no more than 8
            // characters.".
            if (element.InnerText.Length > int.Parse(facet.Value) && !cleanse)
            {
                string message = " must contain no more than " + facet.Value;
                message += (int.Parse(facet.Value) > 1) ? " characters." : " character.";

                AddValidationError(element, validationResults, message);
            }
        }

        void ProcessMinLengthFacet(XmlNode element, IValidationResults validationResults, bool cleanse, XmlSchemaMinLengthFacet facet)
        {
            // Uses the same wording rule as the maximum length check, applied to text shorter than
            // the limit.
            if (element.InnerText.Length < int.Parse(facet.Value) && !cleanse)
            {
                string message = " must contain at least " + facet.Value;
                message += (int.Parse(facet.Value) > 1) ? " characters." : " character.";

                AddValidationError(element, validationResults, message);
            }
        }

        void ProcessLengthFacet(XmlNode element, IValidationResults validationResults, bool cleanse, XmlSchemaLengthFacet facet)
        {
            // Any length other than the exact value fails, whether shorter or longer.
            if (element.InnerText.Length != int.Parse(facet.Value) && !cleanse)
            {
                string message = " must contain exactly " + facet.Value;
                message += (int.Parse(facet.Value) > 1) ? " characters." : " character.";

                AddValidationError(element, validationResults, message);
            }   
        }

        private static bool ElementMatchesPattern(XmlNode element, XmlSchemaPatternFacet facet)
        {
            var isMatched = false;
            // The pattern is wrapped in \A(?:...)\z so it must match the whole text, as XSD
            // patterns do, and the group stops an alternation inside the facet from escaping the
            // anchors. For the pattern [0-9]{3}, "123" matches but "1234" does not.
            var matches = Regex.Matches(element.InnerText, @"\A(?:" + facet.Value + @")\z");

            foreach(Match match in matches)
            {
                if(match.Value == element.InnerText)
                {
                    isMatched = true;
                }
            }

            return isMatched;
        }

        private void AddValidationError(XmlNode element, IValidationResults validationResults, string errorMessage)
        {
            // Only the first error for an element in a run is kept; later ones, from other facets
            // or base types, are dropped even if their message differs.
            if (_processedForErrors.Contains(element) == false)
            {
                ErrorInfo errorCode = _errorInfoDictionary.GetSchemaErrorInfo(element);

                if (errorCode.Ignore == false)
                {
                    // A Description in the dictionary replaces the composed message. Otherwise the
                    // message is "The " plus the display name plus the facet text, so a display
                    // name of Postcode with a maximum of 3 gives "The Postcode must contain no
                    // more than 3 characters.".
                    var message = errorCode.Description ?? "The " + errorCode.DisplayName + errorMessage;

                    validationResults.AddError(message, errorCode.Location, errorCode.Code);
                }

                // The element is marked even when its code is ignored, so an ignored element never
                // reports a later error either.
                _processedForErrors.Add(element);
            }
        }

        /// <summary>
        /// Returns true only when a warning was actually added; the element is marked before the
        /// ignore check, so an ignored element gets no warning for the rest of the run.
        /// </summary>
        private bool AddValidationWarning(XmlNode element, IValidationResults validationResults, string warningMessage)
        {
            if (_processedForWarnings.Contains(element) == false)
            {
                ErrorInfo errorCode = _errorInfoDictionary.GetSchemaErrorInfo(element);
                _processedForWarnings.Add(element);

                if (errorCode.Ignore == false)
                {
                    validationResults.AddWarning("The " + errorCode.DisplayName + warningMessage, errorCode.Location, errorCode.Code);
                    return true;
                }
            }

            return false;
        }
    }
}
