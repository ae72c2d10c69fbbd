/*
 * Drives a build of a DotNetApplication through the phases Initialize, Validate, Resolve, Compile
 * and Test, in that order. Each phase runs through ExecutePhase, which wraps it in optional before
 * and after Phase hooks run by the options' PhaseExecutor and reports progress as messages. All
 * phases share opts.Messages: a later phase starts only if no error message has been raised so
 * far, and opts.Goal limits how far the chain goes.
 */
namespace Naven.Core
{
    using System;
    using System.Linq;

    using Naven.Core.Messages;

    public class NavenBuilder
    {
        /// <summary>
        /// Initialize has no before hook. For example, with Goal COMPILE and no errors, Validate,
        /// Resolve and Compile run, but ShouldTest is false, so Test is skipped. An error at any
        /// point stops all later phases.
        /// </summary>
        public void Build(DotNetApplication app, BuildOptions opts)
        {
            // initialize application with its builder
            this.ExecutePhase(app, opts, null, Initialize, app.Phases.AfterInit);

            // validation
            if (this.ShouldValidate(app, opts) == true)
            {
                this.ExecutePhase(app, opts, app.Phases.BeforeValidate, Validate, app.Phases.AfterValidate);

                // dependencies resolve
                if (this.ShouldResolve(app, opts) == true)
                {
                    this.ExecutePhase(app, opts, app.Phases.BeforeResolve, Resolve, app.Phases.AfterResolve);

                    // compile
                    if (this.ShouldCompile(app, opts) == true)
                    {
                        this.ExecutePhase(app, opts, app.Phases.BeforeCompile, Compile, app.Phases.AfterCompile);

                        // tests
                        if (this.ShouldTest(app, opts) == true)
                        {
                            this.ExecutePhase(app, opts, app.Phases.BeforeTest, Test, app.Phases.AfterTest);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The name used in messages comes from the delegate's method name, so passing Validate
        /// gives "Validate" and "Before.Validate". Error checks look at every message raised so
        /// far, not only this phase's, so an earlier error also counts here. Unlike the hooks, the
        /// main phase is called directly and its exceptions are not caught here.
        /// </summary>
        public virtual void ExecutePhase(DotNetApplication app, BuildOptions opts, Phase beforePhase, Action<DotNetApplication, BuildOptions> phase, Phase afterPhase)
        {
            var name = phase.Method.Name;

            if (beforePhase != null)
            {
                opts.Messages.RaiseMessage(new InformationMessage(
                    string.Format("*** Starting phase \"Before.{0}\"... ***", name)));

                this.CallPhaseExecutor(app, opts, beforePhase);
            }            
            // An error in the before hook skips both the main phase and the after hook.
            if (!opts.Messages.HasErrors())
            {
                if (beforePhase != null)
                {
                    opts.Messages.RaiseMessage(new InformationMessage(
                        string.Format("Phase \"Before.{0}\" finished successfully.", name)));
                }

                opts.Messages.RaiseMessage(new InformationMessage(
                    string.Format("*** Starting phase \"{0}\"... ***", name)));

                phase(app, opts);

                if (!opts.Messages.HasErrors())
                {
                    opts.Messages.RaiseMessage(new InformationMessage(
                        string.Format("Phase \"{0}\" finished successfully.", name)));

                    // The after hook runs only when the main phase left no errors.
                    if (afterPhase != null)
                    {
                        opts.Messages.RaiseMessage(new InformationMessage(
                            string.Format("*** Starting phase \"After.{0}\"... ***", name)));
                        this.CallPhaseExecutor(app, opts, afterPhase);

                        if (!opts.Messages.HasErrors())
                            opts.Messages.RaiseMessage(new InformationMessage(
                                string.Format("Phase \"After.{0}\" finished successfully.", name)));
                        else
                            opts.Messages.RaiseMessage(new InformationMessage(
                                string.Format("*** ERROR(S) RAISED ON PHASE \"After.{0}\"! ***", name)));
                    }
                }
                else
                {
                    opts.Messages.RaiseMessage(new InformationMessage(
                    string.Format("*** ERROR(S) RAISED ON PHASE \"{0}\"! ***", name)));
                }
            }
            else
            {
                opts.Messages.RaiseMessage(new InformationMessage(
                    string.Format("*** ERROR(S) RAISED ON PHASE \"Before.{0}\"! ***", name)));
            }
        }

        /// <summary>
        /// Hook exceptions become error messages, so ExecutePhase sees them through HasErrors.
        /// </summary>
        public void CallPhaseExecutor(DotNetApplication app, BuildOptions opts, Phase phase)
        {
            try
            {
                opts.PhaseExecutor.ExecutePhase(app, opts, phase);
            }
            catch (Exception ex)
            {
                opts.Messages.RaiseMessage(new ExceptionErrorMessage(ex));
            }
        }

        public virtual void Initialize(DotNetApplication app, BuildOptions opts)
        {
            opts.Initialize();
        }

        public virtual void Validate(DotNetApplication app, BuildOptions opts)
        {
            app.Validate(opts);
        }

        public virtual void Resolve(DotNetApplication app, BuildOptions opts)
        {
            opts.DependencyResolver.Resolve(app, opts);
        }

        public virtual void Compile(DotNetApplication app, BuildOptions opts)
        {
            // Only components with at least one CompileGoal are compiled; a component whose Goals
            // list is null is left out.
            var compilationUnits = app.Components.Where(x => x.Goals != null && x.Goals.Exists(y => y is CompileGoal));

            if (compilationUnits != null)
            {
                var units = compilationUnits.Select(x => x as ICompilationUnit);

                // A new compiler is created and initialized on each Compile call, before any unit
                // is compiled.
                var compiler = new NAntMSBuild4Compiler();
                compiler.Initialize(opts);
                foreach (var unit in units)
                {
                    opts.Messages.RaiseMessage(new InformationMessage(
                        string.Format("Compiling: {0}", unit.GetCompilationUnitPath(opts))));
                    compiler.Compile(unit, opts);
                }
            }
        }

        public virtual void Test(DotNetApplication app, BuildOptions opts)
        {
            // Selects components with at least one TestGoal. All of them share one tester, so its
            // error flag and report folder cover the whole run.
            var testContainers = app.Components.Where(x => x.Goals != null && x.Goals.Exists(y => y is TestGoal));

            if (testContainers != null)
            {
                var containers = testContainers.Select(x => x as ITestContainer);

                var tester = new NAntNUnit_2_6_Tester();
                tester.Initialize(opts);
                foreach (var container in containers)
                {
                    opts.Messages.RaiseMessage(new InformationMessage(
                        string.Format("Testing: {0}", container.GetTestContainerPath(opts))));
                    tester.Test(container, opts);
                }
                
                // The report is built once, after every container has run.
                tester.AfterTests(opts);
            }
        }

        public virtual bool ShouldValidate(DotNetApplication app, BuildOptions opts)
        {
            // Validation ignores the goal and runs whenever no error has been raised so far.
            return !opts.Messages.HasErrors();
        }

        public virtual bool ShouldResolve(DotNetApplication app, BuildOptions opts)
        {
            // Resolve runs when no goal is set or the goal is RESOLVE_DEPENDENCIES, COMPILE or
            // TEST, so each later goal includes the earlier phases.
            return !opts.Messages.HasErrors() && (!opts.Goal.HasValue || opts.Goal == Goals.RESOLVE_DEPENDENCIES || opts.Goal == Goals.COMPILE || opts.Goal == Goals.TEST);
        }

        public virtual bool ShouldCompile(DotNetApplication app, BuildOptions opts)
        {
            // Compile runs for goal COMPILE or TEST, or when no goal is given.
            return !opts.Messages.HasErrors() && (!opts.Goal.HasValue || opts.Goal == Goals.COMPILE || opts.Goal == Goals.TEST);
        }

        public virtual bool ShouldTest(DotNetApplication app, BuildOptions opts)
        {
            // Tests run only for goal TEST or when no goal is set.
            return !opts.Messages.HasErrors() && (!opts.Goal.HasValue || opts.Goal == Goals.TEST);
        }
    }
}
