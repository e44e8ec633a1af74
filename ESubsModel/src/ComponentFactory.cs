/*
 * Builds the object graphs behind two entry points: a submitter that sends HMRC forms
 * (BuildSubmitter) and a mailbox that fetches and logs DPS mail (BuildMailbox). Both read switches
 * from the configuration data (TestSubmission, BypassHmrcMessaging, local data and mailbox flags,
 * logging flags) and use them to pick plain-text or scrambled file handlers, live or offline
 * senders and connections, and real or null loggers. Form support is assembled by registering one
 * builder, validator, parser or loader per form type or schema year into managers and proxies
 * before the graph is returned. No state is kept between calls: every call creates fresh
 * instances.
 */
using ESubs.Model.Mailbox;
using ESubs.Model.Interfaces.Mailbox;
using FormCategory1 = ESubs.Model.Interfaces.Mailbox.FormCategory;

namespace ESubs.Model
{
    using Interfaces;
    using Interfaces.Mailbox;

    /// <summary>
    /// Holds only static methods with no fields, so each Build call returns a new, unshared graph;
    /// calling a method twice gives two independent sets of managers and background workers.
    /// </summary>
    public static class ComponentFactory
    {
        /// <summary>
        /// Combines three independently built parts, each created from the same data object's
        /// configuration, into one Submitter; none of the parts is stored elsewhere.
        /// </summary>
        public static ISubmitter BuildSubmitter(IBatchSubmissionData data)
        {
            // The Sage manager built here is not given the submission data, whereas BuildMailbox
            // calls SetSubmissionData on its own instance.
            var sage = SageMessageManagerBuilder.Build(data.ConfigurationData);
            var hmrc = BuildHmrcMessageManager(data.ConfigurationData);
            // Resolves to the private ISubmissionData overload, which returns either a real log
            // manager or a null-object one depending on ClientOptions.UseComponentLogging.
            var components = BuildSubmissionLogManager(data);

           

            // The constructor receives the HMRC manager before the Sage manager, the reverse of
            // the order in which they were built above.
            return new Submitter(data, hmrc, sage, components);
        }

        /// <summary>
        /// Creates a log manager and registers seven loader proxies, one per submission family: FPS
        /// (3 schema years), FPSA (1), EAS (2), EPS in-year (5), EPS end-of-year (3), EPS
        /// employment allowance (2) and EYU (1). Each proxy is filled before it is registered. The
        /// three parameters go straight to the constructor; the private overload below passes null
        /// for the last two.
        /// </summary>
        public static SubmissionLogManager BuildSubmissionLogManager(IXmlFileHandler fileHandler, IOutgoingFormData clientData, ISubmissionReconnector reconnecter)
        {
            SubmissionLogManager manager = new SubmissionLogManager(fileHandler, clientData, reconnecter);


            // Within every proxy, the year-specific loaders are registered newest first, and
            // adding a new schema year follows that same pattern.
            FPSFileLoaderProxy fpsLoaderProxy = new FPSFileLoaderProxy();
            fpsLoaderProxy.Register(new FPSFileLoader_2020());
            fpsLoaderProxy.Register(new FPSFileLoader_2014());
            fpsLoaderProxy.Register(new FPSFileLoader_2013());
            // Registration happens after the proxy is filled, so the manager receives a proxy that
            // already holds all its versions.
            manager.RegisterSubmissionFileLoader(fpsLoaderProxy);

            FPSAFileLoaderProxy fpsaLoaderProxy = new FPSAFileLoaderProxy();
            fpsaLoaderProxy.Register(new FPSAFileLoader());
            manager.RegisterSubmissionFileLoader(fpsaLoaderProxy);

            EASFileLoaderProxy easLoaderProxy = new EASFileLoaderProxy();
            easLoaderProxy.Register(new EASFileLoader_2014());
            easLoaderProxy.Register(new EASFileLoader_2013());
            manager.RegisterSubmissionFileLoader(easLoaderProxy);

            // The in-year EPS proxy has the most versions (2013 through 2021, with 2017 to 2020
            // not listed separately); its 2021 loader type is spelled EpsInYearFileLoader2021
            // rather than with an underscore.
            EPSInYearFileLoaderProxy epsInLoaderProxy = new EPSInYearFileLoaderProxy();
            epsInLoaderProxy.Register(new EpsInYearFileLoader2021());
            epsInLoaderProxy.Register(new EPSInYearFileLoader_2016());
            epsInLoaderProxy.Register(new EPSInYearFileLoader_2015());
            epsInLoaderProxy.Register(new EPSInYearFileLoader_2014());
            epsInLoaderProxy.Register(new EPSInYearFileLoader_2013());
            manager.RegisterSubmissionFileLoader(epsInLoaderProxy);

            EPSEndOfYearFileLoaderProxy eosLoaderProxy = new EPSEndOfYearFileLoaderProxy();
            eosLoaderProxy.Register(new EPSEndOfYearFileLoader_2016());
            eosLoaderProxy.Register(new EPSEndOfYearFileLoader_2014());
            eosLoaderProxy.Register(new EPSEndOfYearFileLoader_2013());
            manager.RegisterSubmissionFileLoader(eosLoaderProxy);

            EPSEmploymentAllowanceFileLoaderProxy epsEmpLoaderProxy = new EPSEmploymentAllowanceFileLoaderProxy();
            epsEmpLoaderProxy.Register(new EPSEmpAllowanceFileLoader_2021());
            epsEmpLoaderProxy.Register(new EPSEmpAllowanceFileLoader_2015());
            manager.RegisterSubmissionFileLoader(epsEmpLoaderProxy);

            // EYU has a single unversioned loader, like FPSA, yet it is still wrapped in a proxy
            // so the manager sees the same kind of object for every family.
            EYUFileLoaderProxy eyuLoaderproxy = new EYUFileLoaderProxy();
            eyuLoaderproxy.Register(new EYUFileLoader());
            manager.RegisterSubmissionFileLoader(eyuLoaderproxy);

            return manager;
        }

   

        /// <summary>
        /// Order matters here: the credentials are extracted first because both the DPS connection
        /// and the server mail manager need them, and the mail log manager must exist before the
        /// client mail manager that receives it. The same credentials instance is handed to both
        /// consumers.
        /// </summary>
        public static ESubs.Model.Mailbox.Mailbox BuildMailbox(ISubmissionData data, IIncomingFormCategoryStateDataProvider1 mailCategoryProvider, IIncomingFormStateDataProvider1 mailStateProvider, IIncomingNotificationData incomingData)
        {
            var credentials = ExtractDPSCredentials(data);
            // Connection choice follows CreateDPSConnection's precedence: offline bypass first,
            // then local mailbox, then a live connection.
            var connection = CreateDPSConnection(credentials, data.ConfigurationData);
            var loader = BuildServerMailLoader(data.ConfigurationData);
            var options = data.ClientData.Options;
            // This handler serves only mail logging; with TestSubmission true, logs are written as
            // plain text, and otherwise they are scrambled.
            var fileHandler = CreateXmlFileHandler(data.ConfigurationData.TestSubmission);
            // When UseComponentLogging is false, the null log manager is returned and the file
            // handler above goes unused.
            var mailLogging = BuildMailLogManager(options, fileHandler);
            var clientManager = BuildClientMailManager(mailCategoryProvider, mailStateProvider, incomingData, mailLogging, options);
            // The configuration argument passed here is accepted by BuildServerMailManager but not
            // given to the ServerMailManager constructor.
            var serverManager = BuildServerMailManager(credentials, loader, connection, data.ConfigurationData);
            var sage = SageMessageManagerBuilder.Build(data.ConfigurationData);
            // The mailbox's Sage manager receives the full submission data before the mailbox is
            // built, unlike the one in BuildSubmitter.
            sage.SetSubmissionData(data);
            return new ESubs.Model.Mailbox.Mailbox(sage, clientManager, serverManager, options, mailLogging);
        }

        /// <summary>
        /// Registers nine incoming mail categories, each paired with a text label identical to its
        /// enum member name, for example FormCategory1.P9 with "P9".
        /// </summary>
        public static ClientMailManager BuildClientMailManager(IIncomingFormCategoryStateDataProvider1 mailCategoryProvider, IIncomingFormStateDataProvider1 mailStateProvider,  IIncomingNotificationData incomingData, IMailLogManager mailLogManager, ClientOptions options)
        {
            ClientMailManager clientManager = new ClientMailManager(mailCategoryProvider, mailStateProvider, incomingData, mailLogManager);
            // FormCategory1 is the alias declared at the top for the Interfaces.Mailbox
            // FormCategory, used to distinguish it from any other type with that name.
            clientManager.RegisterMailType(FormCategory1.RTI, "RTI");
            clientManager.RegisterMailType(FormCategory1.P9, "P9");
            clientManager.RegisterMailType(FormCategory1.P6, "P6");
            clientManager.RegisterMailType(FormCategory1.SL1, "SL1");
            clientManager.RegisterMailType(FormCategory1.SL2, "SL2");
            clientManager.RegisterMailType(FormCategory1.AR, "AR");
            clientManager.RegisterMailType(FormCategory1.NOT, "NOT");
            clientManager.RegisterMailType(FormCategory1.PGL1, "PGL1");
            clientManager.RegisterMailType(FormCategory1.PGL2, "PGL2");
            return clientManager;
        }

        public static ServerMailManager BuildServerMailManager(DPSCredentials credentials, ServerMailLoader serverMailLoader, IDPSConnection dpsConnection, IConfigurationData configuration)
        {
            // The manager receives two separate MessageBackgroundWorker instances, not one shared
            // worker; neither is shared with the HMRC message manager, which gets its own.
            return new ServerMailManager(credentials, serverMailLoader, dpsConnection, new MessageBackgroundWorker(), new MessageBackgroundWorker());
        }

        /// <summary>
        /// Copies the login and employer fields into a new DPSCredentials at call time, so later
        /// changes to the submission data are not reflected in credentials already built. IsTest
        /// comes from configuration, and the remaining fields come from client data.
        /// </summary>
        public static DPSCredentials ExtractDPSCredentials(ISubmissionData submissionData)
        {
            return new DPSCredentials()
            {
                IsTest = submissionData.ConfigurationData.TestSubmission,
                Username = submissionData.ClientData.Credentials.UserID,
                Password = submissionData.ClientData.Credentials.Password,
                TaxDistrict = submissionData.ClientData.EmployerData.TaxDistrict,
                TaxReference = submissionData.ClientData.EmployerData.TaxReference,
                CompanyName = submissionData.ClientData.EmployerData.CompanyName,
            };
        }

        /// <summary>
        /// Registers nine mail item loaders that all share a single logger instance, so turning on
        /// LogDpsMail enables logging for every mail type together.
        /// </summary>
        public static ServerMailLoader BuildServerMailLoader(IConfigurationData configurationData)
        {
            // Defaults to the null logger, which is replaced only when LogDpsMail is set.
            IMailItemLogger logger = new MailItemLoggerNull();
            if (configurationData.LogDpsMail)
            {
                logger = new MailItemLogger();
            }

            ServerMailLoader loader = new ServerMailLoader();
            // Each loader is constructed with the same logger object; to add a mail type,
            // construct its loader with this logger and register it here.
            loader.RegisterMailItemLoader(new P9MailItemLoader(logger));
            loader.RegisterMailItemLoader(new P6MailItemLoader(logger));
            loader.RegisterMailItemLoader(new SL1MailItemLoader(logger));
            loader.RegisterMailItemLoader(new SL2MailItemLoader(logger));
            loader.RegisterMailItemLoader(new ReminderMailItemLoader(logger));
            loader.RegisterMailItemLoader(new NotificationMailItemLoader(logger));
            loader.RegisterMailItemLoader(new RTIMailItemLoader(logger));
            loader.RegisterMailItemLoader(new PGL1MailItemLoader(logger));
            loader.RegisterMailItemLoader(new PGL2MailItemLoader(logger));
            return loader;
        }

        /// <summary>
        /// Starts from production defaults (scrambled files, no invalid-file output, live gateway,
        /// registered form builders) and then lets four independent configuration flags override
        /// pieces of them. Worked example: with TestSubmission true, bypass off, local form data
        /// off and LogSubmissionValidation false, the result uses plain-text files, the null
        /// invalid handler, the test gateway, a live sender and the registered factory.
        /// </summary>
        private static IHmrcMessageManager BuildHmrcMessageManager(IConfigurationData data)
        {
            // The registered factory is built unconditionally, even when UsingLocalFormData later
            // replaces it.
            IHmrcMessageFactory messageFactory = BuildHmrcMessageFactory();

            // The main handler is scrambled by default; the invalid-file handler is the null
            // handler by default, so rejected submissions are not written unless
            // LogSubmissionValidation is set.
            IXmlFileHandler fileHandler = new XmlFileHandlerScrambled();
            IXmlFileHandler invalidFileHandler = new XmlFileHandlerNull();
            // Production gateway address; this is replaced by the test address only when
            // TestSubmission is true.
            string gatewayUrl = "https://transaction-engine.tax.service.gov.uk/submission";
            if (data.TestSubmission)
            {
                fileHandler = new XmlFileHandlerPlainText();
                gatewayUrl = "https://test-transaction-engine.tax.service.gov.uk/submission";
            }

            IMessageSender<GovTalkMessage> messageSender = new HmrcMessageSender(gatewayUrl);

            // The offline sender takes the bypass settings in place of the gateway address, so
            // with bypass enabled, the URL chosen above (test or live) is never used to send.
            if (data.BypassHmrcMessaging.Enabled)
            {
                messageSender = new HmrcMessageSenderOffline(data.BypassHmrcMessaging);
            }

            // The local factory replaces the registered one entirely, so none of the form builders
            // registered in BuildHmrcMessageFactory are consulted when this flag is set.
            if (data.UsingLocalFormData)
            {
                messageFactory = new HmrcMessageFactoryLocal(data.LocalFormDataLocation);
            }

            // Only this flag turns on writing of invalid submissions, and it always writes them as
            // plain text, even for live submissions whose main files are scrambled.
            if (data.LogSubmissionValidation)
            {
                invalidFileHandler = new XmlFileHandlerPlainText();
            }
            // Pairs the main handler with the invalid-submission handler, so each XML file goes to
            // whichever one matches its outcome.
            HmrcSubmissionFileHandler submissionFileHandler = new HmrcSubmissionFileHandler(fileHandler, invalidFileHandler);

            IHmrcResponseManager responseManager = BuildHmrcResponseManager();

            // The message manager gets its own new background worker, late-reason manager and URL
            // generator; none of these are shared with the mailbox graph.
            return new HmrcMessageManager(messageFactory, messageSender, new MessageBackgroundWorker(), submissionFileHandler, responseManager, new FPSLateReasonManager(), new HmrcUrlGenerator());
        }

        /// <summary>
        /// Five form families (NVR, EPS, EAS, FPS, EYU) and P46Car are registered through
        /// year-versioned proxies, while the remaining eleven form types each get a single builder
        /// registered directly.
        /// </summary>
        private static IHmrcMessageFactory BuildHmrcMessageFactory()
        {
            HmrcMessageFactory hmrcMessageFactory = new HmrcMessageFactory();

            RegisterNVR(hmrcMessageFactory);
            RegisterEPS(hmrcMessageFactory);
            RegisterEAS(hmrcMessageFactory);
            RegisterFPS(hmrcMessageFactory);
            RegisterEYU(hmrcMessageFactory);

            RegisterP46Car(hmrcMessageFactory);

            // P35 and P35Death map to different builders (complete versus part form), just as P45
            // starters and leavers do.
            hmrcMessageFactory.RegisterFormBuilder(new P35P14CompleteFormBuilder(), OutgoingFormType.P35);
            hmrcMessageFactory.RegisterFormBuilder(new P35PartFormBuilder(), OutgoingFormType.P35Death);
            hmrcMessageFactory.RegisterFormBuilder(new P14PartFormBuilder(), OutgoingFormType.P14Death);
            hmrcMessageFactory.RegisterFormBuilder(new P38AFormBuilder(), OutgoingFormType.P38A);
            hmrcMessageFactory.RegisterFormBuilder(new P45StarterFormBuilder(), OutgoingFormType.P45_Starter);
            hmrcMessageFactory.RegisterFormBuilder(new P45LeaverFormBuilder(), OutgoingFormType.P45_Leaver);
            hmrcMessageFactory.RegisterFormBuilder(new P46FormBuilder(), OutgoingFormType.P46);
            hmrcMessageFactory.RegisterFormBuilder(new VATRequestFormBuilder(), OutgoingFormType.VATRequest);
            hmrcMessageFactory.RegisterFormBuilder(new CISRequestFormBuilder(), OutgoingFormType.CISRequest);
            hmrcMessageFactory.RegisterFormBuilder(new CISReturnFormBuilder(), OutgoingFormType.CISReturn);
            hmrcMessageFactory.RegisterFormBuilder(new ECSLFormBuilder(), OutgoingFormType.ECSL);
            return hmrcMessageFactory;
        }

        /// <summary>
        /// Only VATRequest and ECSL get their own parser; every other form type relies on the
        /// parser passed to the constructor.
        /// </summary>
        private static IHmrcResponseManager BuildHmrcResponseManager()
        {
            IHmrcResponseActionManager actionManager = BuildHmrcResponseActionManager();
            HmrcResponseManager responseManager = new HmrcResponseManager(new HmrcDefaultResponseParser(), actionManager);
            responseManager.RegisterParser(new VATResponseParser(), OutgoingFormType.VATRequest);
            responseManager.RegisterParser(new ECSLResponseParser(), OutgoingFormType.ECSL);
            return responseManager;
        }

        /// <summary>
        /// Five form types have actioners. FPS and EYU each receive their own CorrectionDataManager
        /// instance, so correction data is not shared between them.
        /// </summary>
        private static IHmrcResponseActionManager BuildHmrcResponseActionManager()
        {
            HmrcResponseActionManager actionManager = new HmrcResponseActionManager();
            actionManager.RegisterActioner(new VATResponseActioner(), OutgoingFormType.VATRequest);
            actionManager.RegisterActioner(new ECSLResponseActioner(), OutgoingFormType.ECSL);
            actionManager.RegisterActioner(new CISRequestResponseActioner(), OutgoingFormType.CISRequest);

            actionManager.RegisterActioner(new FPSResponseActioner(new CorrectionDataManager()), OutgoingFormType.FPS);
            actionManager.RegisterActioner(new EYUResponseActioner(new CorrectionDataManager()), OutgoingFormType.EYU);
            
            return actionManager;
        }

        /// <summary>
        /// Returns a real SubmissionLogManager only when UseComponentLogging is set; otherwise, it
        /// returns the null-object manager and skips building the loader proxies.
        /// </summary>
        private static ISubmissionLogManager BuildSubmissionLogManager(ISubmissionData data)
        {
            ClientOptions options = data.ClientData.Options;
            if (options.UseComponentLogging)
            {
                IXmlFileHandler fileHandler;
                // Follows the same test/live choice as CreateXmlFileHandler: plain text for test
                // submissions, scrambled otherwise.
                if (data.ConfigurationData.TestSubmission)
                {
                    fileHandler = new XmlFileHandlerPlainText();
                }
                else
                {
                    fileHandler = new XmlFileHandlerScrambled();
                }
                // Passes null for client data and the reconnector, so this log manager has only a
                // file handler and its registered loaders.
                SubmissionLogManager logManager = BuildSubmissionLogManager(fileHandler, null, null);
                // The path is set after construction and loader registration, and it comes from
                // client options rather than configuration.
                logManager.LogFilePath = options.ComponentSubmissionLogPath;
                return logManager;
            }
            else
            {
                return new SubmissionLogManagerNull();
            }
        }

        /// <summary>
        /// Registers eight EYU builders, schema years 2021 down to 2014, each with its own
        /// validator and employment builder instances. The 2021 to 2018 entries differ only in
        /// schema data and payment builder, and they are built without an employer-references
        /// validator (null). From 2017 back, the NI, partner-details and employer-reference parts
        /// switch to their older variants.
        /// </summary>
        private static void RegisterEYU(HmrcMessageFactory hmrcMessageFactory)
        {
            EYUFormBuilderProxy proxyBuilder = new EYUFormBuilderProxy();

            // A new employment validator is created for each year rather than being reused, even
            // where its parts are identical to another year's.
            EYUEmploymentValidator eYUEmploymentvalidator = new EYUEmploymentValidator(new EYUEmploymentPaymentsValidator(), new EYUEmploymentNILettersAndValuesValidator_2018(), new EYUEmploymentStarterValidator_2014());
            // The last argument is the employer-references validator; it is null here and for 2020
            // to 2018, while 2017 uses the _2017 version and 2016 to 2014 use the _2014 version.
            EYUFormValidator validator = new EYUFormValidator(Xml.EYUSchemaData2021, new GovTalkHeaderValidator(), new EYUEmployeeValidator(eYUEmploymentvalidator, new EYUEmployeePartnerDetailsValidator_2017()), null);
            EYUEmploymentBuilder employmentBuilder = new EYUEmploymentBuilder(new EYUEmploymentStarterBuilder(), new EYUEmploymentPaymentBuilder_2021(), new EYUEmploymentNILettersAndValuesBuilder_2018());
            proxyBuilder.Register(new EYUFormBuilder(Xml.EYUSchemaData2021, new EYUEmployerReferenceBuilder_2018(), new EYUEmployeeBuilder(employmentBuilder, new EYUPartnerDetailsBuilder_2017()), validator));

            EYUEmploymentValidator eYUEmploymentvalidator2020 = new EYUEmploymentValidator(new EYUEmploymentPaymentsValidator(), new EYUEmploymentNILettersAndValuesValidator_2018(), new EYUEmploymentStarterValidator_2014());
            EYUFormValidator validator2020 = new EYUFormValidator(Xml.EYUSchemaData2020, new GovTalkHeaderValidator(), new EYUEmployeeValidator(eYUEmploymentvalidator2020, new EYUEmployeePartnerDetailsValidator_2017()), null);
            EYUEmploymentBuilder employmentBuilder2020 = new EYUEmploymentBuilder(new EYUEmploymentStarterBuilder(), new EYUEmploymentPaymentBuilder_2020(), new EYUEmploymentNILettersAndValuesBuilder_2018());
            proxyBuilder.Register(new EYUFormBuilder(Xml.EYUSchemaData2020, new EYUEmployerReferenceBuilder_2018(), new EYUEmployeeBuilder(employmentBuilder2020, new EYUPartnerDetailsBuilder_2017()), validator2020));

            EYUEmploymentValidator eYUEmploymentvalidator2019 = new EYUEmploymentValidator(new EYUEmploymentPaymentsValidator(), new EYUEmploymentNILettersAndValuesValidator_2018(), new EYUEmploymentStarterValidator_2014());
            EYUFormValidator validator2019 = new EYUFormValidator(Xml.EYUSchemaData2019, new GovTalkHeaderValidator(), new EYUEmployeeValidator(eYUEmploymentvalidator2019, new EYUEmployeePartnerDetailsValidator_2017()), null);
            EYUEmploymentBuilder employmentBuilder2019 = new EYUEmploymentBuilder(new EYUEmploymentStarterBuilder(), new EYUEmploymentPaymentBuilder_2019(), new EYUEmploymentNILettersAndValuesBuilder_2018());
            proxyBuilder.Register(new EYUFormBuilder(Xml.EYUSchemaData2019, new EYUEmployerReferenceBuilder_2018(), new EYUEmployeeBuilder(employmentBuilder2019, new EYUPartnerDetailsBuilder_2017()), validator2019));

            EYUEmploymentValidator eYUEmploymentvalidator2018 = new EYUEmploymentValidator(new EYUEmploymentPaymentsValidator(), new EYUEmploymentNILettersAndValuesValidator_2018(), new EYUEmploymentStarterValidator_2014());
            EYUFormValidator validator2018 = new EYUFormValidator(Xml.EYUSchemaData2018, new GovTalkHeaderValidator(), new EYUEmployeeValidator(eYUEmploymentvalidator2018, new EYUEmployeePartnerDetailsValidator_2017()), null);
            EYUEmploymentBuilder employmentBuilder2018 = new EYUEmploymentBuilder(new EYUEmploymentStarterBuilder(), new EYUEmploymentPaymentBuilder_2018(), new EYUEmploymentNILettersAndValuesBuilder_2018());
            proxyBuilder.Register(new EYUFormBuilder(Xml.EYUSchemaData2018, new EYUEmployerReferenceBuilder_2018(), new EYUEmployeeBuilder(employmentBuilder2018, new EYUPartnerDetailsBuilder_2017()), validator2018));

            // 2017 is the first year, working backward, to use the _2017 NI validator, the _2015
            // NI builder and the _2017 employer-reference builder; that reference builder is also
            // used for 2016 to 2014.
            EYUEmploymentValidator eYUEmploymentvalidator2017 = new EYUEmploymentValidator(new EYUEmploymentPaymentsValidator(), new EYUEmploymentNILettersAndValuesValidator_2017(), new EYUEmploymentStarterValidator_2014());
            EYUFormValidator validator2017 = new EYUFormValidator(Xml.EYUSchemaData2017, new GovTalkHeaderValidator(), new EYUEmployeeValidator(eYUEmploymentvalidator2017, new EYUEmployeePartnerDetailsValidator_2017()), new EYUEmployerReferencesValidator_2017());
            EYUEmploymentBuilder employmentBuilder2017 = new EYUEmploymentBuilder(new EYUEmploymentStarterBuilder(), new EYUEmploymentPaymentBuilder_2017(), new EYUEmploymentNILettersAndValuesBuilder_2015());
            proxyBuilder.Register(new EYUFormBuilder(Xml.EYUSchemaData2017, new EYUEmployerReferenceBuilder_2017(), new EYUEmployeeBuilder(employmentBuilder2017, new EYUPartnerDetailsBuilder_2017()), validator2017));

            // 2016 moves partner-details validation and building to the _2014 versions and reuses
            // the _2015 payment builder.
            EYUEmploymentValidator eYUEmploymentvalidator2016 = new EYUEmploymentValidator(new EYUEmploymentPaymentsValidator(), new EYUEmploymentNILettersAndValuesValidator_2016(), new EYUEmploymentStarterValidator_2014());
            EYUFormValidator validator2016 = new EYUFormValidator(Xml.EYUSchemaData2016, new GovTalkHeaderValidator(), new EYUEmployeeValidator(eYUEmploymentvalidator2016, new EYUEmployeePartnerDetailsValidator_2014()), new EYUEmployerReferencesValidator_2014());
            EYUEmploymentBuilder employmentBuilder2016 = new EYUEmploymentBuilder(new EYUEmploymentStarterBuilder(), new EYUEmploymentPaymentBuilder_2015(), new EYUEmploymentNILettersAndValuesBuilder_2015());
            proxyBuilder.Register(new EYUFormBuilder(Xml.EYUSchemaData2016, new EYUEmployerReferenceBuilder_2017(), new EYUEmployeeBuilder(employmentBuilder2016, new EYUPartnerDetailsBuilder_2014()), validator2016));

            // 2015 matches 2016 except for the schema data and the _2014 NI letters validator.
            EYUEmploymentValidator eYUEmploymentvalidator2015 = new EYUEmploymentValidator(new EYUEmploymentPaymentsValidator(), new EYUEmploymentNILettersAndValuesValidator_2014(), new EYUEmploymentStarterValidator_2014());
            EYUFormValidator validator2015 = new EYUFormValidator(Xml.EYUSchemaData2015, new GovTalkHeaderValidator(), new EYUEmployeeValidator(eYUEmploymentvalidator2015, new EYUEmployeePartnerDetailsValidator_2014()), new EYUEmployerReferencesValidator_2014());
            EYUEmploymentBuilder employmentBuilder2015 = new EYUEmploymentBuilder(new EYUEmploymentStarterBuilder(), new EYUEmploymentPaymentBuilder_2015(), new EYUEmploymentNILettersAndValuesBuilder_2015());
            proxyBuilder.Register(new EYUFormBuilder(Xml.EYUSchemaData2015, new EYUEmployerReferenceBuilder_2017(), new EYUEmployeeBuilder(employmentBuilder2015, new EYUPartnerDetailsBuilder_2014()), validator2015));

            // 2014 is the only year using the _2014 payment builder and the _2014 NI letters
            // builder.
            EYUEmploymentValidator eYUEmploymentvalidator2014 = new EYUEmploymentValidator(new EYUEmploymentPaymentsValidator(), new EYUEmploymentNILettersAndValuesValidator_2014(), new EYUEmploymentStarterValidator_2014());
            EYUFormValidator validator2014 = new EYUFormValidator(Xml.EYUSchemaData2014, new GovTalkHeaderValidator(), new EYUEmployeeValidator(eYUEmploymentvalidator2014, new EYUEmployeePartnerDetailsValidator_2014()), new EYUEmployerReferencesValidator_2014());
            EYUEmploymentBuilder employmentBuilder2014 = new EYUEmploymentBuilder(new EYUEmploymentStarterBuilder(), new EYUEmploymentPaymentBuilder_2014(), new EYUEmploymentNILettersAndValuesBuilder_2014());
            proxyBuilder.Register(new EYUFormBuilder(Xml.EYUSchemaData2014, new EYUEmployerReferenceBuilder_2017(), new EYUEmployeeBuilder(employmentBuilder2014, new EYUPartnerDetailsBuilder_2014()), validator2014));

            // The whole proxy is registered under the EYU form type, so the factory holds one
            // entry for EYU regardless of how many schema years it contains.
            hmrcMessageFactory.RegisterFormBuilder(proxyBuilder, OutgoingFormType.EYU);
        }

        /// <summary>
        /// Registers two FPS builders, for 2021 and 2020, that share every validator type and
        /// differ only in schema data, employment builder class and payment builder.
        /// </summary>
        private static void RegisterFPS(HmrcMessageFactory hmrcMessageFactory)
        {
            FPSFormBuilderProxy proxyBuilder = new FPSFormBuilderProxy();

            // The 2021 entry uses FPSEmploymentBuilder_2021 with the _2021 payment builder, while
            // 2020 below uses FPSEmploymentBuilder_2016 with the _2020 payment builder; starter,
            // NI letters and figures-to-date builders are the same for both.
            FPSEmploymentBuilder_2021 employBuilder = new FPSEmploymentBuilder_2021(new FPSEmploymentStarterBuilder_2020(), new FPSEmploymentPaymentBuilder_2021(), new FPSEmploymentNILettersBuilder_2017(), new FPSEmploymentFiguresToDateBuilder_2020());
            FPSEmploymentValidator employmentValidator = new FPSEmploymentValidator(new FPSEmploymentPaymentsValidator_2019(), new FPSEmploymentStarterValidator_2017(), new FPSEmploymentNILettersAndValuesValidator_2017());
            FPSFormValidator validator = new FPSFormValidator(Xml.FPSSchemaData2021, new GovTalkHeaderValidator(), new FPSEmployeeValidator(employmentValidator), new FPSEmployerReferencesValidator_2017(new UTRValidator()), new FPSFinalSubmissionValidator());
            proxyBuilder.Register(new FPSFormBuilder(Xml.FPSSchemaData2021, new FPSEmployerRefsBuilder_2017(), new FPSEmployeeBuilder(employBuilder), new FPSFinalSubmissionBuilder(), new FPSDeclarationsBuilder(), validator));

            FPSEmploymentBuilder_2016 employBuilder2020 = new FPSEmploymentBuilder_2016(new FPSEmploymentStarterBuilder_2020(), new FPSEmploymentPaymentBuilder_2020(), new FPSEmploymentNILettersBuilder_2017(), new FPSEmploymentFiguresToDateBuilder_2020());
            FPSEmploymentValidator employmentValidator2020 = new FPSEmploymentValidator(new FPSEmploymentPaymentsValidator_2019(), new FPSEmploymentStarterValidator_2017(), new FPSEmploymentNILettersAndValuesValidator_2017());
            FPSFormValidator validator2020 = new FPSFormValidator(Xml.FPSSchemaData2020, new GovTalkHeaderValidator(), new FPSEmployeeValidator(employmentValidator2020), new FPSEmployerReferencesValidator_2017(new UTRValidator()), new FPSFinalSubmissionValidator());
            proxyBuilder.Register(new FPSFormBuilder(Xml.FPSSchemaData2020, new FPSEmployerRefsBuilder_2017(), new FPSEmployeeBuilder(employBuilder2020), new FPSFinalSubmissionBuilder(), new FPSDeclarationsBuilder(), validator2020));

            hmrcMessageFactory.RegisterFormBuilder(proxyBuilder, OutgoingFormType.FPS);
        }

        /// <summary>
        /// Registers two EAS builders, 2018 and 2017, that are identical apart from their schema
        /// data.
        /// </summary>
        private static void RegisterEAS(HmrcMessageFactory hmrcMessageFactory)
        {
            EASFormBuilderProxy proxyBuilder = new EASFormBuilderProxy();

            EASFormValidator validator_2018 = new EASFormValidator(Xml.EASSchemaData2018, new GovTalkHeaderValidator(), new EASEmployeeValidator());
            proxyBuilder.Register(new EASFormBuilder(Xml.EASSchemaData2018, new EASEmployeeBuilder(), validator_2018));

            EASFormValidator validator_2017 = new EASFormValidator(Xml.EASSchemaData2017, new GovTalkHeaderValidator(), new EASEmployeeValidator());
            proxyBuilder.Register(new EASFormBuilder(Xml.EASSchemaData2017, new EASEmployeeBuilder(), validator_2017));

            hmrcMessageFactory.RegisterFormBuilder(proxyBuilder, OutgoingFormType.EAS);
        }

        /// <summary>
        /// Registers eight EPS builders: seven schema-driven years, 2021 to 2014, plus a separate
        /// 2013 builder type. In the constructor calls, null marks a part a year does not build:
        /// the declarations builder is absent from 2021 to 2017, the apprenticeship levy builder
        /// from 2017 down, and account and employment-allowance builders from 2014.
        /// </summary>
        private static void RegisterEPS(HmrcMessageFactory hmrcMessageFactory)
        {
            EPSFormBuilderProxy proxyBuilder = new EPSFormBuilderProxy();

            // Only 2021 passes a de minimis state aid validator and builder, as extra trailing
            // arguments that the other years omit.
            EPSFormValidator validator_2021 = new EPSFormValidator(Xml.EPSSchemaData2021, new GovTalkHeaderValidator(), new EPSStructureValidator_2018(), new EPSNoPaymentDatesValidator_2015(), new EPSPeriodOfInactivtyValidator(), new EPSFinalSubmissionValidator_2017(),new EPSDeMinimisStateAidValidator());
            proxyBuilder.Register(new EPSFormBuilder(Xml.EPSSchemaData2021, new EPSEmployerRefsBuilder(), new EPSPaymentBuilder_2021(), null, new EPSFinalSubmissionBuilder(), new EPSNoPaymentsSequenceBuilder(), new EPSPeriodOfInactivityBuilder(), new EPSAccountBuilder_2015(), new EPSEmploymentAllowanceIndicatorBuilder_2015(), new EPSApprenticeshipLevyBuilder_2018(), validator_2021, new EPSDeMinimisStateAidBuilder()));

            EPSFormValidator validator_2020 = new EPSFormValidator(Xml.EPSSchemaData2020, new GovTalkHeaderValidator(), new EPSStructureValidator_2018(), new EPSNoPaymentDatesValidator_2015(), new EPSPeriodOfInactivtyValidator(), new EPSFinalSubmissionValidator_2017());
            proxyBuilder.Register(new EPSFormBuilder(Xml.EPSSchemaData2020, new EPSEmployerRefsBuilder(), new EPSPaymentBuilder_2016(), null, new EPSFinalSubmissionBuilder(), new EPSNoPaymentsSequenceBuilder(), new EPSPeriodOfInactivityBuilder(), new EPSAccountBuilder_2015(), new EPSEmploymentAllowanceIndicatorBuilder_2015(), new EPSApprenticeshipLevyBuilder_2018(), validator_2020));

            EPSFormValidator validator_2019 = new EPSFormValidator(Xml.EPSSchemaData2019, new GovTalkHeaderValidator(), new EPSStructureValidator_2018(), new EPSNoPaymentDatesValidator_2015(), new EPSPeriodOfInactivtyValidator(), new EPSFinalSubmissionValidator_2017());
            proxyBuilder.Register(new EPSFormBuilder(Xml.EPSSchemaData2019, new EPSEmployerRefsBuilder(), new EPSPaymentBuilder_2016(), null, new EPSFinalSubmissionBuilder(), new EPSNoPaymentsSequenceBuilder(), new EPSPeriodOfInactivityBuilder(), new EPSAccountBuilder_2015(), new EPSEmploymentAllowanceIndicatorBuilder_2015(), new EPSApprenticeshipLevyBuilder_2018(), validator_2019));

            EPSFormValidator validator_2018 = new EPSFormValidator(Xml.EPSSchemaData2018, new GovTalkHeaderValidator(), new EPSStructureValidator_2018(), new EPSNoPaymentDatesValidator_2015(), new EPSPeriodOfInactivtyValidator(), new EPSFinalSubmissionValidator_2017());
            proxyBuilder.Register(new EPSFormBuilder(Xml.EPSSchemaData2018, new EPSEmployerRefsBuilder(), new EPSPaymentBuilder_2016(), null, new EPSFinalSubmissionBuilder(), new EPSNoPaymentsSequenceBuilder(), new EPSPeriodOfInactivityBuilder(), new EPSAccountBuilder_2015(), new EPSEmploymentAllowanceIndicatorBuilder_2015(), new EPSApprenticeshipLevyBuilder_2018(), validator_2018));

            // 2017 uses the _2017 structure validator and has no apprenticeship levy builder; 2018
            // to 2020 are otherwise the same as each other apart from schema data.
            EPSFormValidator validator_2017 = new EPSFormValidator(Xml.EPSSchemaData2017, new GovTalkHeaderValidator(), new EPSStructureValidator_2017(), new EPSNoPaymentDatesValidator_2015(), new EPSPeriodOfInactivtyValidator(), new EPSFinalSubmissionValidator_2017());
            proxyBuilder.Register(new EPSFormBuilder(Xml.EPSSchemaData2017, new EPSEmployerRefsBuilder(), new EPSPaymentBuilder_2016(), null, new EPSFinalSubmissionBuilder(), new EPSNoPaymentsSequenceBuilder(), new EPSPeriodOfInactivityBuilder(), new EPSAccountBuilder_2015(), new EPSEmploymentAllowanceIndicatorBuilder_2015(), null, validator_2017));

            // 2016 is the newest year with a declarations builder, and it uses the _2014 final
            // submission validator.
            EPSFormValidator validator_2016 = new EPSFormValidator(Xml.EPSSchemaData2016, new GovTalkHeaderValidator(), new EPSStructureValidator_2016(), new EPSNoPaymentDatesValidator_2015(), new EPSPeriodOfInactivtyValidator(), new EPSFinalSubmissionValidator_2014());
            proxyBuilder.Register(new EPSFormBuilder(Xml.EPSSchemaData2016, new EPSEmployerRefsBuilder(), new EPSPaymentBuilder_2016(), new EPSDeclarationsBuilder(), new EPSFinalSubmissionBuilder(), new EPSNoPaymentsSequenceBuilder(), new EPSPeriodOfInactivityBuilder(), new EPSAccountBuilder_2015(), new EPSEmploymentAllowanceIndicatorBuilder_2015(), null, validator_2016));

            // 2015 switches to the _2015 structure validator and the _2015 payment builder.
            EPSFormValidator validator_2015 = new EPSFormValidator(Xml.EPSSchemaData2015, new GovTalkHeaderValidator(), new EPSStructureValidator_2015(), new EPSNoPaymentDatesValidator_2015(), new EPSPeriodOfInactivtyValidator(), new EPSFinalSubmissionValidator_2014());
            proxyBuilder.Register(new EPSFormBuilder(Xml.EPSSchemaData2015, new EPSEmployerRefsBuilder(), new EPSPaymentBuilder_2015(), new EPSDeclarationsBuilder(), new EPSFinalSubmissionBuilder(), new EPSNoPaymentsSequenceBuilder(), new EPSPeriodOfInactivityBuilder(), new EPSAccountBuilder_2015(), new EPSEmploymentAllowanceIndicatorBuilder_2015(), null, validator_2015));

            // 2014 uses the _2014 structure and no-payment-dates validators and passes null for
            // the account, employment allowance and apprenticeship levy builders.
            EPSFormValidator validator_2014 = new EPSFormValidator(Xml.EPSSchemaData2014, new GovTalkHeaderValidator(), new EPSStructureValidator_2014(), new EPSNoPaymentDatesValidator_2014(), new EPSPeriodOfInactivtyValidator(), new EPSFinalSubmissionValidator_2014());
            proxyBuilder.Register(new EPSFormBuilder(Xml.EPSSchemaData2014, new EPSEmployerRefsBuilder(), new EPSPaymentBuilder_2014(), new EPSDeclarationsBuilder(), new EPSFinalSubmissionBuilder(), new EPSNoPaymentsSequenceBuilder(), new EPSPeriodOfInactivityBuilder(), null, null, null, validator_2014));

            // The 2013 builder is a separate type that takes no schema data and no validator, only
            // its payment, declarations and final submission builders.
            proxyBuilder.Register(new EPSFormBuilder_2013(new EPSPaymentBuilder_2013(), new EPSDeclarationsBuilder_2013(), new EPSFinalSubmissionBuilder_2013()));

            hmrcMessageFactory.RegisterFormBuilder(proxyBuilder, OutgoingFormType.EPS);
        }

        /// <summary>
        /// Registers three NVR builders, 2019 to 2017, that are identical apart from schema data.
        /// </summary>
        private static void RegisterNVR(HmrcMessageFactory hmrcMessageFactory)
        {
            NVRFormBuilderProxy proxyBuilder = new NVRFormBuilderProxy();

            NVRFormValidator validator_2019 = new NVRFormValidator(Xml.NVRSchemaData2019, new GovTalkHeaderValidator());
            proxyBuilder.Register(new NVRFormBuilder(Xml.NVRSchemaData2019, new NVREmployeeBuilder(), validator_2019));

            NVRFormValidator validator_2018 = new NVRFormValidator(Xml.NVRSchemaData2018, new GovTalkHeaderValidator());
            proxyBuilder.Register(new NVRFormBuilder(Xml.NVRSchemaData2018, new NVREmployeeBuilder(), validator_2018));

            NVRFormValidator validator_2017 = new NVRFormValidator(Xml.NVRSchemaData2017, new GovTalkHeaderValidator());
            proxyBuilder.Register(new NVRFormBuilder(Xml.NVRSchemaData2017, new NVREmployeeBuilder(), validator_2017));

            hmrcMessageFactory.RegisterFormBuilder(proxyBuilder, OutgoingFormType.NVR);
        }

        /// <summary>
        /// Registers two P46Car builders on the EXB schema data, newest first: 2021 with
        /// P46CarBuilder2021 and 2020 with P46CarBuilder.
        /// </summary>
        private static void RegisterP46Car(HmrcMessageFactory hmrcMessageFactory)
        {
            P46CarFormBuilderProxy proxyBuilder = new P46CarFormBuilderProxy();
            proxyBuilder.Register(new P46CarFormBuilder(Xml.EXBSchemaData2021, new P46CarBuilder2021()));
            proxyBuilder.Register(new P46CarFormBuilder(Xml.EXBSchemaData2020, new P46CarBuilder()));

            hmrcMessageFactory.RegisterFormBuilder(proxyBuilder, OutgoingFormType.P46Car);
        }

        /// <summary>
        /// Writes to the mail log folder from client options using the handler chosen by the
        /// caller; with UseComponentLogging false, it returns the null manager and ignores the
        /// handler.
        /// </summary>
        private static IMailLogManager BuildMailLogManager(ClientOptions options, IXmlFileHandler xmlFileHandler)
        {
            if (options.UseComponentLogging)
            {
                return new MailLogManager(options.ComponentMailLogFolder, xmlFileHandler);
            }
            else
            {
                return new MailLogManagerNull();
            }
        }

        /// <summary>
        /// Uses plain text for test submissions and scrambled output otherwise; BuildMailbox uses
        /// this method, while the submission log and HMRC paths repeat the same choice inline.
        /// </summary>
        private static IXmlFileHandler CreateXmlFileHandler(bool testSubmission)
        {
            if (testSubmission)
            {
                return new XmlFileHandlerPlainText();
            }
            else
            {
                return new XmlFileHandlerScrambled();
            }
        }

        /// <summary>
        /// Checks are ordered: bypass wins over the local mailbox, which wins over a live
        /// connection. For example, with both BypassHmrcMessaging.Enabled and UsingLocalMailbox
        /// true, the result is DPSConnectionOffline, and the local location is ignored.
        /// </summary>
        private static IDPSConnection CreateDPSConnection(DPSCredentials credentials, IConfigurationData configurationData)
        {
            if (configurationData.BypassHmrcMessaging.Enabled)
            {
                // The offline connection takes no credentials, so the extracted credentials are
                // only used by the server mail manager in this case.
                return new DPSConnectionOffline();
            }

            if (configurationData.UsingLocalMailbox)
            {
                return new DPSConnectionLocal(configurationData.LocalMailboxLocation);
            }

            // The live connection and its proxy builder receive the same credentials instance that
            // BuildMailbox also gives to the server mail manager.
            return new DPSConnection(credentials, new DPSProxyBuilder(credentials));
        }
    }
}
