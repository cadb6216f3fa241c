/*
 * Integration tests for the label service against a SQLite file named after a fresh application
 * id, so each test instance gets its own database. The constructor seeds three rows through
 * separate service instances that share that file. They are a category, label "b" saved by the
 * test actor and then updated with a value, and label "a" saved by another actor.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace GALREVAN.Dictionary.Labels.Business.Tests
{
    public class LabelServiceTests
    {
        private readonly Guid _app = Guid.NewGuid();
        private readonly Guid _actor = Guid.NewGuid();
        private readonly LabelModel _category;
        private readonly LabelModel _label;
        private readonly ILabelService _service;

        public LabelServiceTests()
        {
            _category = CreateService().SaveAsync(_app, new LabelModel { Key = LabelConstants.FileLabels }, _actor).Result;
            // Each CreateService call builds a new provider and context over the same database
            // file.
            _label = CreateService().SaveAsync(_app, new LabelModel { Key = "b", CategoryId = _category.Id }, _actor).Result;
            _label.Value = "Blue";
            CreateService().SaveAsync(_app, _label, _actor).Wait();
            _service = CreateService();
            // Saved by a different actor, so listing by user finds only "b".
            _service.SaveAsync(_app, new LabelModel { Key = "a", CategoryId = _category.Id }, Guid.NewGuid()).Wait();
        }

        [Fact]
        public async Task SaveAndFind()
        {
            Assert.Equal("Blue", (await _service.FindAsync(_app, _label.Id)).Value);
            Assert.Equal(_label.Id, (await _service.FindByKeyAsync(_app, "b")).Id);
            Assert.Null(await _service.FindAsync(Guid.NewGuid(), _label.Id));
        }

        [Fact]
        public async Task ListAndPage()
        {
            Assert.Equal(2, (await _service.ListByCategoryAsync(_app, LabelConstants.FileLabels)).Count());
            Assert.Empty(await _service.ListByCategoryAsync(_app, LabelConstants.WorkLabels));
            Assert.Equal("b", (await _service.ListByIdsAsync(_app, new[] { _label.Id })).Single().Key);
            Assert.Equal("b", (await _service.ListByUser(_app, _category.Id, _actor)).Single().Key);
            // With three rows, page 2 of size 2 skips two and holds one, which the test expects to
            // be the category.
            var page = await _service.GetAllAsync(_app, new LabelQueryModel { PageNumber = 2, PageSize = 2 });
            Assert.Equal(3, page.TotalCount);
            Assert.Equal(_category.Id, page.Items.Single().Id);
        }

        [Fact]
        public async Task DeleteOneAndMany()
        {
            Assert.Equal("b", (await _service.DeleteAsync(_app, _label.Id, _actor)).Key);
            // "b" is already deleted, so only the category is found and removed.
            Assert.Single(await _service.DeleteManyAsync(_app, new[] { _label.Id, _category.Id }, _actor));
        }

        private ILabelService CreateService()
        {
            var configuration = new ConfigurationManager { ["ConnectionStrings:Dictionary"] = "Data Source=" + _app + ".db" };
            return new ServiceCollection().RegisterLabelServiceComponents(configuration)
                .BuildServiceProvider().GetRequiredService<ILabelService>();
        }
    }
}
